/*
 * Tests DModelStreamMapper.CreateModelStreamMap against model streams that CacheStreams writes
 * into the cache inside a ViewerSession. The first argument is false for the update case and true
 * for the new case. Each test disposes VEOInterop.Instance in finally, so the next test starts
 * from a fresh instance. Being in the "Viewer" collection keeps these tests from running in
 * parallel with the others that share that viewer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using ExportUI.Interop;
using lanravan;
using Xunit;
using ExportFile = ExportUI.Base.ExportFile;
using Guid = System.Guid;
using PersistenceManagerItem = NorbeTec.PersistenceManagerItem;

namespace ExportUITests
{
    /// <summary>
    /// DModelStreamMapper matching export files to the model streams of the cache. Its constructor
    /// only reads VEOExportUI.OptionsTabVM, a static of the WPF window that Mono cannot load, and
    /// CreateModelStreamMap does not use it, so the mapper is made without running the constructor.
    /// </summary>
    [Collection("Viewer")]
    public class DModelStreamMapperTests
    {
        [Fact]
        public void Update_MatchesByFingerprintAndName_ByFingerprintOfARenamedFile_ByNameOfAStreamWithoutFingerprint_AndDuplicateFilesByName()
        {
            using (ViewerSession session = new ViewerSession(true))
            {
                try
                {
                    Guid fpA = Guid.NewGuid(), fpB = Guid.NewGuid(), fpX = Guid.NewGuid();
                    PersistenceManagerItem a = stream("A", "a.rvt", fpA);
                    PersistenceManagerItem b = stream("B", "b.rvt", fpB);
                    // c is stored with no fingerprint, so fileC, whose fingerprint is new, can
                    // match it only by name.
                    PersistenceManagerItem c = stream("C", "c.rvt", Guid.Empty);
                    PersistenceManagerItem x = stream("X", "x.rvt", fpX);
                    var fileA = new ExportFile("a.rvt", "/m/a.rvt", fpA, "Feet", true);
                    // fileB keeps b's fingerprint under a new name, so it can match only by
                    // fingerprint.
                    var fileB = new ExportFile("b-renamed.rvt", "/m/b-renamed.rvt", fpB, "Feet", false);
                    var fileC = new ExportFile("c.rvt", "/m/c.rvt", Guid.NewGuid(), "Feet", false);
                    // Two files share x's name and fingerprint, and only fileX1 is mapped, so five
                    // files give four entries.
                    var fileX1 = new ExportFile("x.rvt", "/m/1/x.rvt", fpX, "Feet", false);
                    var fileX2 = new ExportFile("x.rvt", "/m/2/x.rvt", fpX, "Feet", false);

                    Dictionary<ExportFile, ProjectSGLink> map = mapper().CreateModelStreamMap(false, null,
                        new List<ExportFile>() { fileA, fileB, fileC, fileX1, fileX2 }, new List<PersistenceManagerItem>() { a, b, c, x });

                    Assert.Equal(4, map.Count);
                    assertLink(a, map[fileA]);
                    assertLink(b, map[fileB]);
                    assertLink(c, map[fileC]);
                    assertLink(x, map[fileX1]);
                }
                finally
                {
                    VEOInterop.Instance.Dispose();
                }
            }
        }

        [Fact]
        public void New_LeavesAFileMatchingNoStreamUnmapped()
        {
            using (ViewerSession session = new ViewerSession(true))
            {
                try
                {
                    PersistenceManagerItem a = stream("A", "a.rvt", Guid.NewGuid());
                    var other = new ExportFile("other.rvt", "/m/other.rvt", Guid.NewGuid(), "Feet", true);

                    Dictionary<ExportFile, ProjectSGLink> map = mapper().CreateModelStreamMap(true, null,
                        new List<ExportFile>() { other }, new List<PersistenceManagerItem>() { a });

                    Assert.NotNull(map);
                    // The map is empty, not null, when no file matches any stream.
                    Assert.Empty(map);
                }
                finally
                {
                    VEOInterop.Instance.Dispose();
                }
            }
        }

        private static DModelStreamMapper mapper()
        {
            // GetUninitializedObject creates the object without running any constructor, so all of
            // its fields keep their default values.
            return (DModelStreamMapper)FormatterServices.GetUninitializedObject(typeof(DModelStreamMapper));
        }

        private static PersistenceManagerItem stream(string name, string sourceFile, Guid fingerprint)
        {
            var item = new PersistenceManagerItem() { id = Guid.NewGuid(), version = Guid.NewGuid(), name = name };
            // Each stream is stored as a first version, with Guid.Empty as its previous version, a
            // random project id and an empty note.
            CacheStreams.StoreVersion(item.id, item.version, Guid.Empty, name, Guid.NewGuid(), sourceFile, "", fingerprint);
            return item;
        }

        private static void assertLink(PersistenceManagerItem item, ProjectSGLink link)
        {
            // The link's ids are converted back to System.Guid and compared with the stream's id
            // and version.
            Assert.Equal(item.id, lanravan.Guid.Convert(link.SceneGraphId));
            Assert.Equal(item.version, lanravan.Guid.Convert(link.SceneGraphVersion));
            Assert.Equal(item.name, link.Name);
        }
    }
}
