/*
 * xUnit tests for the authoring database types. A helper serializes an object with XmlSerializer
 * and reads it back. The tests check three things: default-constructed blocks keep their built-in
 * values through that round trip; the Connect and Add methods record IDs in the expected order,
 * replacing or skipping duplicates as each one does; and GetCopy copies its ODS info.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Solveza.AuthoringDBFile.AACSInfoBlock;
using Solveza.AuthoringDBFile.AssetBlock;
using Solveza.AuthoringDBFile.CPCMFBlock;
using Solveza.AuthoringDBFile.LayoutBlock;
using Solveza.AuthoringDBFile.PGIGTextSTBlock;
using Solveza.AuthoringDBFile.ScenarioInfo;
using Xunit;

namespace Authoring.Tests
{
    public class AuthoringDbTests
    {
        /// <summary>
        /// Returns the deserialized copy and also hands out the XML text, so a test can check both
        /// the values and the markup.
        /// </summary>
        static T RoundTrip<T>(T value, out string xml)
        {
            var serializer = new XmlSerializer(typeof(T));
            var writer = new StringWriter();
            serializer.Serialize(writer, value);
            xml = writer.ToString();
            return (T)serializer.Deserialize(new StringReader(xml));
        }

        [Fact]
        public void DefaultBlocks_KeepTheirValuesThroughXml()
        {
            string xml;
            // The AACS and CPCMF blocks are checked through the values their constructors fill in,
            // so a change to those defaults fails here.
            var aacs = RoundTrip(new AACSInfoBlockType(), out xml).AACSInfo;
            Assert.Equal("DVD-TO-BD-2-JAPAN", aacs.ContentID);
            Assert.Single(aacs.ContentCertificateList.ContentCertificate);
            Assert.Equal(1024 * 1024, aacs.SequenceKeyBlockFileSize);
            Assert.Equal(1, aacs.CPSUnitInfoList.CPSUnitInfo.CpsUnitNo);
            Assert.Equal(new[] { 65535, 0 }, aacs.CPSUnitInfoList.CPSUnitInfo.TitleList.TitleInfo.Select(t => t.TitleBDID));
            Assert.Equal(257, aacs.CPSUnitInfoList.CPSUnitInfo.CPSUnitUsageFile.BasicCCIForAACS.CCIAndOtherInfoType);
            Assert.Equal(7, aacs.CPSUnitInfoList.CPSUnitInfo.RetentionState);

            var cpcmf = RoundTrip(new CPCMFBlockType(), out xml).CPCMF;
            Assert.True(cpcmf.UpdateFlag);
            Assert.Equal("3410CB8B28D9", cpcmf.UniqueID);
            Assert.Equal(0x80, cpcmf.RegionCode);

            var layout = new Layout_BlockType();
            var back = RoundTrip(layout, out xml);
            // The layout writes 44 File_entry elements, for IDs 0 to 45 with 23 and 25 missing;
            // the next line checks them in that order.
            Assert.Equal(44, Regex.Matches(xml, "<File_entry ").Count);
            var ids = Enumerable.Range(0, 46).Where(id => id != 23 && id != 25);
            Assert.Equal(ids, back.File_entry_list.Files.Select(f => f.File_ID));
            Assert.Equal(layout.File_entry_list.Files.Select(f => f.Filename), back.File_entry_list.Files.Select(f => f.Filename));
            Assert.Equal(layout.File_entry_list.Files.Select(f => f.is_dir), back.File_entry_list.Files.Select(f => f.is_dir));
            Assert.Equal(42, back.VirtualPackage_dir_struct.Dirs.Length);
            // Directory 0 has child directories 1, 11, 26 and 28; the third directory has no DirE
            // at all, so it reads back null.
            Assert.Equal(new[] { 1, 11, 26, 28 }, back.VirtualPackage_dir_struct.Dirs[0].DirE.DirID);
            Assert.Equal(26, back.VirtualPackage_dir_struct.Dirs[22].Dir_ID);
            Assert.Equal(new[] { 27, 30, 32, 34, 36, 38, 40, 42, 44 }, back.VirtualPackage_dir_struct.Dirs[22].DirE.DirID);
            Assert.Equal(new[] { 29 }, back.VirtualPackage_dir_struct.Dirs[24].DirE.DirID);
            Assert.Null(back.VirtualPackage_dir_struct.Dirs[2].DirE);
            Assert.Equal(new[] { 0, 22, 24 }, back.BindingUnit_dir_struct.Dirs.Select(d => d.Dir_ID));
            Assert.Equal(new[] { 24 }, back.BindingUnit_dir_struct.Dirs[1].DirE.DirID);
            // The sequence unit lists file IDs 2, 3, 12, 14, 16 and 17, followed by the sixteen
            // IDs 30 to 45.
            Assert.Equal(new[] { 2, 3, 12, 14, 16, 17 }.Concat(Enumerable.Range(30, 16)), back.Interleave_grouping_struct.Sequence_unit.FileID);
            Assert.Equal(25025314816, back.Layer_Info.Layer_max_size);

            var block = new PGIGTextST_BlockType();
            var epoch = new PGEpochType(3);
            // Connect records display set 4 and window 5 on the epoch whose ID 3 the constructor
            // set; the markup check shows ID and DataType written as attributes, with DataType 18.
            epoch.Connect(1, 4, 5);
            block.PGEpoch_Block.PGEpoch = new[] { epoch };
            block.Button_Block.Button = new[] { new ButtonType { ID = 9, NormalStateInfo = new StateInfoRepeatType { RepeatFlag = 1 } } };
            var loaded = RoundTrip(block, out xml);
            Assert.Matches("<PGEpoch_Block>\\s*<PGEpoch ID=\"3\" DataType=\"18\">", xml);
            Assert.Equal(new[] { 4 }, loaded.PGEpoch_Block.PGEpoch[0].DisplaySetIDList.DisplaySetIDRef);
            Assert.Equal(new[] { 5 }, loaded.PGEpoch_Block.PGEpoch[0].WindowIDList.WindowIDRef);
            Assert.Equal(1, loaded.Button_Block.Button[0].NormalStateInfo.RepeatFlag);
            // After the round trip IGEpoch_Block is null, DialogStyle_Block exists, and
            // IGPage_Block exists but has no IGPage items.
            Assert.Null(loaded.IGEpoch_Block);
            Assert.NotNull(loaded.DialogStyle_Block);
            Assert.Null(loaded.IGPage_Block.IGPage);

            var pi = new PIINFO_type { PI = new[] { new ScenarioPI { id = 2 } } };
            // Selected IG indexes keep their written order, 1 before 0.
            pi.PI[0].SelectedIGIndexList.SelectedIGIndex = new[] { 1, 0 };
            Assert.Equal(new[] { 1, 0 }, RoundTrip(pi, out xml).PI[0].SelectedIGIndexList.SelectedIGIndex);
        }

        [Fact]
        public void LinkingCalls_HoldTheExpectedIds()
        {
            var igEpoch = new IGEpochType(1);
            // Each IGEpoch Connect call sets the parent and appends its display set ID, in call
            // order.
            igEpoch.Connect(100, 11);
            igEpoch.Connect(100, 12);
            Assert.Equal(100, igEpoch.ParentObjectID);
            Assert.Equal(new[] { 11, 12 }, igEpoch.DisplaySetIDList.DisplaySetIDRef);

            var pgEpoch = new PGEpochType(2);
            pgEpoch.Connect(200, 21, 31);
            pgEpoch.Connect(200, 22, 32);
            Assert.Equal(new[] { 21, 22 }, pgEpoch.DisplaySetIDList.DisplaySetIDRef);
            Assert.Equal(new[] { 31, 32 }, pgEpoch.WindowIDList.WindowIDRef);

            var pgSet = new PGDisplaySetType(21, 1);
            // The third argument is appended to the composition list, while the second and fourth
            // replace the palette and page references, so after two calls those hold 6 and 51.
            pgSet.Connect(2, 5, 40, 50);
            pgSet.Connect(2, 6, 41, 51);
            Assert.Equal(new[] { 40, 41 }, pgSet.CompositionObjectIDList.CompositionObjectIDRef);
            Assert.Equal(6, pgSet.PaletteIDRef);
            Assert.Equal(51, pgSet.PageIDRef);

            var igSet = new IGDisplaySetType(11);
            igSet.Connect(1, new[] { 7 }, new[] { 60 });
            Assert.Equal(new[] { 60 }, igSet.PageIDList.PageIDRef);
            Assert.Equal(new[] { 7 }, igSet.PaletteIDList.PaletteIDRef);

            var igPage = new IGPageType(60);
            // The arguments go, in order, to the parent, the UO mask table reference, the
            // in-effect and out-effect references, and the BOG list.
            igPage.Connect(11, 8, 9, 10, new[] { 70, 71 });
            Assert.Equal(11, igPage.ParentObjectID);
            Assert.Equal(new[] { 8, 9, 10 }, new[] { igPage.UOMaskTableIDRef, igPage.InEffectIDRef, igPage.OutEffectIDRef });
            Assert.Equal(new[] { 70, 71 }, igPage.BOGIDList.BOGIDRef);

            var pgPage = new PGPageType(51);
            pgPage.Connect(21);
            pgPage.SetTimes(900, 1800);
            Assert.Equal(new ulong[] { 900, 1800 }, new[] { pgPage.StartTime, pgPage.EndTime });

            var state = new StateInfoRepeatType();
            // Add skips an ID already present, so adding 80, 80 and 81 gives 80 and 81;
            // AddSoundIDRef instead keeps only the latest ID.
            state.Add(80);
            state.Add(80);
            state.Add(81);
            Assert.Equal(new[] { 80, 81 }, state.ObjectDataIDList.ObjectDataIDRef);
            state.AddSoundIDRef(3);
            state.AddSoundIDRef(4);
            Assert.Equal(new[] { 4 }, state.SoundIDRef);

            var clips = new ClipListType();
            clips.Add(5);
            clips.Add(5);
            Assert.Equal(new[] { 5 }, clips.ClipID);

            var image = new StillImageAsset(1) { OdsInfo = new OdsInfoType { DataOffset = 10, DataLength = 20, OrigImageID = 3 } };
            // GetCopy makes a new OdsInfo with the same values, so changing the copy leaves the
            // original at 10, and a missing OdsInfo stays null in the copy.
            var copy = image.GetCopy();
            Assert.NotSame(image.OdsInfo, copy.OdsInfo);
            Assert.Equal(new uint[] { 10, 20 }, new[] { copy.OdsInfo.DataOffset, copy.OdsInfo.DataLength });
            Assert.Equal(3, copy.OdsInfo.OrigImageID);
            copy.OdsInfo.DataOffset = 99;
            Assert.Equal(10u, image.OdsInfo.DataOffset);
            Assert.Null(new StillImageAsset(2).GetCopy().OdsInfo);
        }

        /// <summary>
        /// Codes 0 to 3 are stored shifted up six bits, so 3 gives 192; the out-of-range code 7
        /// gives 128, the same as code 2.
        /// </summary>
        [Theory]
        [InlineData(0, 0)]
        [InlineData(1, 64)]
        [InlineData(2, 128)]
        [InlineData(3, 192)]
        [InlineData(7, 128)]
        public void PGDisplaySet_MapsEpochFlagToTopBits(int code, int stored)
        {
            Assert.Equal(stored, new PGDisplaySetType(1, code).EpochFlag);
        }

        [Fact]
        public void DialogRegionConnect_LinksOnlyTheLastRegion()
        {
            // Connect on a null or empty region array does nothing and does not throw; with two
            // regions, only the last gets subtitle ID 7 and the first still reads 0.
            var block = new DialogRegion_BlockType();
            block.Connect(5);
            block.DialogRegion = new DialogRegionType[0];
            block.Connect(5);
            block.DialogRegion = new DialogRegionType[2];
            block.Connect(7);
            Assert.Equal(new[] { 0, 7 }, block.DialogRegion.Select(r => r.RegionSubtitleIDRef));
        }
    }
}
