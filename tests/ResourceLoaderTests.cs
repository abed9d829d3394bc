/*
 * Writes files under Resources in the working directory, where the stub Resources.Load looks; a
 * missing name gives an error string from ReadData but null from ReadImage.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ResourceLoaderTests {
	[Fact]
	public void ReadsTextAndImagesFromResources () {
		Directory.CreateDirectory("Resources");
		File.WriteAllText("Resources/score.txt", "1200");
		File.WriteAllBytes("Resources/logo.png", new byte[0]);
		Assert.Equal("1200", ResourceLoader.ReadData("score"));
		Assert.Equal("Error: 'none' not found.", ResourceLoader.ReadData("none"));
		Assert.IsType<Texture2D>(ResourceLoader.ReadImage("logo"));
		Assert.Null(ResourceLoader.ReadImage("none"));
	}
}
