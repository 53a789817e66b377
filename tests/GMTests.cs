using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GMTests {
    [Fact]
    public void MaxDistanceKeepsTheGreaterValueInTheSavedFile() {
        PlayerPrefs.path = Path.GetTempFileName();
        GM.MaxDistance = 50f;
        GM.MaxDistance = 20f;
        PlayerPrefs.path = PlayerPrefs.path;
        Assert.Equal(50f, GM.MaxDistance);
        File.Delete(PlayerPrefs.path);
    }
}
