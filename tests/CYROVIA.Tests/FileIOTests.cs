/*
 * Tests for the FileIO and Serializer helpers against real files, each test in its own fresh
 * temporary subdirectory. They cover a write, read and delete round trip, the errors after
 * deletion, the OpenOrCreate and Create modes, and an XML rewrite of a data contract.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace CYROVIA.Tests
{
    /// <summary>
    /// A data contract with two serialized members, used only to check that an XML save and load
    /// keeps both values.
    /// </summary>
    [DataContract]
    public class ScanSetting
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Resolution { get; set; }
    }

    public class FileIOTests
    {
        [Fact]
        public async Task WrittenFileIsReadBackAndDeleted()
        {
            var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "page.txt");

            using (var stream = await FileIO.CreateAsync(path))
            {
                var bytes = Encoding.UTF8.GetBytes("first page");
                stream.Write(bytes, 0, bytes.Length);
            }
            string text;
            // The file is opened read-only and read to the end as UTF-8 text.
            using (var reader = new StreamReader(await FileIO.OpenAsync(path, FileIO.FileMode.Open, PCLStorage.FileAccess.Read)))
            {
                text = reader.ReadToEnd();
            }
            Assert.Equal("first page", text);
            Assert.True(await FileIO.FileExistsAsync(path));

            await FileIO.Delete(path);

            Assert.False(await FileIO.FileExistsAsync(path));
            // After deletion, opening for read is expected to throw FileNotFoundException, while a
            // second Delete is expected to throw ArgumentException instead.
            await Assert.ThrowsAsync<FileNotFoundException>(() => FileIO.OpenAsync(path, FileIO.FileMode.Open, PCLStorage.FileAccess.Read));
            await Assert.ThrowsAsync<ArgumentException>(() => FileIO.Delete(path));
        }

        [Fact]
        public async Task OpenOrCreateMakesAMissingFileAndCreateEmptiesAnExistingOne()
        {
            var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "log.txt");

            using (var stream = await FileIO.OpenAsync(path, FileIO.FileMode.OpenOrCreate, PCLStorage.FileAccess.ReadAndWrite))
            {
                stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
            }
            // OpenOrCreate made the missing file and kept the three bytes written. Create on the
            // existing file then leaves it at length 0.
            Assert.Equal(3, new FileInfo(path).Length);
            using (await FileIO.CreateAsync(path))
            {
            }
            Assert.Equal(0, new FileInfo(path).Length);
        }

        [Fact]
        public async Task SettingSavedAsXmlIsLoadedBackAfterAShorterRewrite()
        {
            var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "setting.xml");

            await Serializer.SerializeAsXmlAsync(path, new ScanSetting { Name = "a long scan profile name", Resolution = 300 });
            // The second save is shorter than the first. Loading therefore only gets "short" and
            // 600 if the rewrite leaves no trailing bytes of the longer XML behind.
            await Serializer.SerializeAsXmlAsync(path, new ScanSetting { Name = "short", Resolution = 600 });
            var loaded = await Serializer.DeserializeFromXmlAsync<ScanSetting>(path);

            Assert.Equal("short", loaded.Name);
            Assert.Equal(600, loaded.Resolution);
        }
    }
}
