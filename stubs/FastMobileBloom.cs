// Replaces the image-effects package's FastMobileBloom, written from its caller (HotelController):
// no rendering here, only a component whose enabled flag can be flipped.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class FastMobileBloom : MonoBehaviour
    {
    }
}
