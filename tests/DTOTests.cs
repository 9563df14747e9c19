/*
 * Checks three things: a DTO survives a BinaryFormatter round trip with its lists, settings and
 * shared references intact; SettingDetail's GetObjectData and info constructor pair up without any
 * formatter; and the DTO info constructor rejects incomplete data. SaveAndRestore serializes into
 * memory, so no files are touched.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using CapstoneProjectAEReader.Entities.Models;
using Xunit;

namespace CapstoneProjectAEReader.Entities.Tests
{
    public class DTOTests
    {
        /// <summary>
        /// The same context is handed to both halves when the tests call the serialization members
        /// directly.
        /// </summary>
        private static readonly StreamingContext Context = new StreamingContext(StreamingContextStates.All);

        private static DTO SaveAndRestore(DTO dto)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, dto);
                // Rewinds to the start, because reading from the end position left by Serialize
                // would fail.
                stream.Position = 0;
                return (DTO)formatter.Deserialize(stream);
            }
        }

        [Fact]
        public void ContainerComesBackWholeWithSettingsAndCounters()
        {
            DTO dto = new DTO();
            // A new DTO starts with empty lists and an existing SettingDetail, which the additions
            // below rely on.
            Assert.Empty(dto.Ebooks);
            Assert.NotNull(dto.SettingDetail);
            dto.Ebooks.AddRange(new[] { new Ebook(), new Ebook(), new Ebook() });
            dto.EbookGroup.AddRange(new[] { new EbookGroup(), new EbookGroup() });
            dto.Note.Add(new Note());
            dto.NoteDetail.Add(new NoteDetail());
            dto.Bookmark.AddRange(new[] { new Bookmark(), new Bookmark() });
            SettingDetail settings = dto.SettingDetail;
            settings.FontSize = 14;
            settings.SelectedFontType = "Georgia";
            settings.ApplicationLanguage = "en";
            settings.ReadingMode = 2;
            settings.MaxEbookId = 3;
            settings.MaxEbookGroupId = 2;
            settings.MaxNoteId = 1;
            settings.RecentRead.Add(dto.Ebooks[0]);
            settings.RecentRead.Add(dto.Ebooks[2]);

            DTO restored = SaveAndRestore(dto);

            Assert.Equal(3, restored.Ebooks.Count);
            Assert.Equal(2, restored.EbookGroup.Count);
            Assert.Single(restored.Note);
            Assert.Single(restored.NoteDetail);
            Assert.Equal(2, restored.Bookmark.Count);
            SettingDetail back = restored.SettingDetail;
            Assert.Equal(14, back.FontSize);
            Assert.Equal("Georgia", back.SelectedFontType);
            Assert.Equal("en", back.ApplicationLanguage);
            Assert.Equal(2, back.ReadingMode);
            Assert.Equal(3, back.MaxEbookId);
            Assert.Equal(2, back.MaxEbookGroupId);
            Assert.Equal(1, back.MaxNoteId);
            Assert.Equal(2, back.RecentRead.Count);
            // Identity must survive: RecentRead points at the restored first Ebook, not a separate
            // copy.
            Assert.Same(restored.Ebooks[0], back.RecentRead[0]);

            // A null list is written as null and must come back null rather than as an empty list.
            dto.Note = null;
            Assert.Null(SaveAndRestore(dto).Note);
        }

        [Fact]
        public void SettingsKeySetComesBackThroughInfoConstructor()
        {
            SettingDetail settings = new SettingDetail();
            settings.FontSize = 18;
            settings.SelectedFontType = "Arial";
            settings.ApplicationLanguage = "vi";
            settings.ReadingMode = 1;
            settings.RecentRead.AddRange(new[] { new Ebook(), new Ebook() });
            // No formatter runs here; the SerializationInfo is filled and read back directly, with
            // FormatterConverter handling type conversion on read.
            SerializationInfo info = new SerializationInfo(typeof(SettingDetail), new FormatterConverter());

            settings.GetObjectData(info, Context);
            SettingDetail back = new SettingDetail(info, Context);

            Assert.Equal(18, back.FontSize);
            Assert.Equal("Arial", back.SelectedFontType);
            Assert.Equal("vi", back.ApplicationLanguage);
            Assert.Equal(1, back.ReadingMode);
            // The info holds the list object itself, so the test expects the very same instance
            // rather than a copy.
            Assert.Same(settings.RecentRead, back.RecentRead);
        }

        [Fact]
        public void InfoWithoutOneKeyThrows()
        {
            SerializationInfo info = new SerializationInfo(typeof(DTO), new FormatterConverter());
            // Adds only the five list keys with null values and gives SettingDetail no entry, and
            // the constructor is expected to throw SerializationException.
            foreach (string key in new[] { "EbookGroup", "Bookmark", "Note", "NoteDetail", "Ebooks" })
            {
                info.AddValue(key, null);
            }

            Assert.Throws<SerializationException>(() => new DTO(info, Context));
        }
    }
}
