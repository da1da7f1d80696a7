/*
 * Checks that File saves a snapshot count with its folder and loads both back, and how loading
 * behaves with no file or with a file too short for a count. xUnit builds a fresh instance for
 * each test, so each test gets its own random temp folder with FILE_NAME pointed into it, and the
 * folder is deleted with its contents afterwards.
 */
using System;
using System.IO;
using Xunit;

public class FileTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly Lorvotro.BlackBox.File file = new Lorvotro.BlackBox.File();

    public FileTests()
    {
        Directory.CreateDirectory(folder);
        file.FILE_NAME = Path.Combine(folder, "info.txt");
    }

    public void Dispose() => Directory.Delete(folder, true);

    [Fact]
    public void SavedCountAndFolderLoadBack()
    {
        file.SaveCountToFile(7, "Shots");
        string path = null;
        Assert.Equal(7, file.LoadFileToCount(ref path));
        Assert.Equal("Shots", path);
    }

    [Fact]
    public void NoFileGivesZeroAndTheJpegFolder()
    {
        string path = null;
        Assert.Equal(0, file.LoadFileToCount(ref path));
        Assert.Equal("Jpeg", path);
    }

    [Fact]
    public void FileTooShortForACountGivesMinusOne()
    {
        System.IO.File.WriteAllBytes(file.FILE_NAME, new byte[] { 1, 2 });
        // Starting from a non-null value shows that the failed load leaves the ref argument
        // untouched.
        string path = "kept";
        Assert.Equal(-1, file.LoadFileToCount(ref path));
        Assert.Equal("kept", path);

        // The failed read must not keep the file open: the next save and load still work.
        file.SaveCountToFile(5, "Shots");
        Assert.Equal(5, file.LoadFileToCount(ref path));
    }

    [Fact]
    public void FailedSaveLeavesTheFileFreeForTheNextSave()
    {
        // The null folder makes this save fail, and the next save must still be able to open the
        // file.
        file.SaveCountToFile(3, null);
        file.SaveCountToFile(4, "Shots");
        string path = null;
        Assert.Equal(4, file.LoadFileToCount(ref path));
    }
}
