using UnityEngine;

/// <summary>
/// The time left on each weapon, which the weapon bars divide by 45.
/// </summary>
public class CollectibleCounter : MonoBehaviour
{
    public float time02;
    public float time03;
    public float time04;
    public float time05;
    public float time06;
    public float time07;
    public float time08;
    public float time09;
    public float time10;
    public float time11;
}
