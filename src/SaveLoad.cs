/*
 * Writes the public fields of the referenced PlayerPrefsSaves component as JSON to save.txt in the
 * persistent data folder once at Start; Load reads that file back and overwrites those fields in
 * place.
 */
using UnityEngine;
using System.IO;

public class SaveLoad : MonoBehaviour
{
    public PlayerPrefsSaves PlayerPrefsSaves;
    string FilePath;

    void Start()
    {
        FilePath = Path.Combine(Application.persistentDataPath, "save.txt");
        Save();
    }
    void Update()
    {

    }

    private void Save()
    {
        string json = JsonUtility.ToJson(this.PlayerPrefsSaves);
        File.WriteAllText(FilePath, json);
    }

    private void Load()
    {
        string json = File.ReadAllText(FilePath);
        JsonUtility.FromJsonOverwrite(json, this.PlayerPrefsSaves);
    }
}
