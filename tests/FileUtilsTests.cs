/*
 * Tests FileUtils.moveFile through its completion and error events, turning whichever fires first
 * into a string for each test to compare.
 */
using System.IO;
using System.Threading.Tasks;
using Ixnevia;
using Xunit;

public class FileUtilsTests
{
	static string move(string source, string destination)
	{
		var done = new TaskCompletionSource<string>();
		var utils = new FileUtils();
		utils.onFileMoveComplete += d => done.TrySetResult("moved to " + d);
		utils.onFileMoveError += m => done.TrySetResult("error: " + m);
		utils.moveFile(source, destination);
		// Fails if neither event fires within ten seconds; TrySetResult keeps only the first
		// outcome.
		Assert.True(done.Task.Wait(10000));
		return done.Task.Result;
	}

	[Fact]
	public void movesOntoExistingDestination()
	{
		// GetTempFileName creates both files, so the destination already exists before the move.
		string source = Path.GetTempFileName(), destination = Path.GetTempFileName();
		File.WriteAllText(source, "new");
		Assert.Equal("moved to " + destination, move(source, destination));
		Assert.False(File.Exists(source));
		Assert.Equal("new", File.ReadAllText(destination));
	}

	[Fact]
	public void missingSourceRaisesError()
	{
		string source = Path.GetTempFileName();
		// Deleting the fresh temp file gives a path that does not exist.
		File.Delete(source);
		Assert.Equal($"error: Could not find file '{source}'.", move(source, source + "b"));
	}
}
