/*
 * Builds a DTO holding two Ebook objects and one of each other entity, fills its SettingDetail,
 * writes the whole graph to disk with BinaryFormatter and reads it back. Counts and settings are
 * printed from the restored copy, so any value differing from what is set here marks a field that
 * did not survive the round trip.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using CapstoneProjectAEReader.Entities.Models;

namespace CapstoneProjectAEReader.Example
{
    /// <summary>
    /// Saves a container to the file named by the first argument, reads it back into a new one and
    /// prints what came back.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // With no argument the file is library.dat in the working directory, and File.Create
            // below overwrites any existing file.
            string path = args.Length > 0 ? args[0] : "library.dat";
            DTO dto = new DTO();
            dto.Ebooks.Add(new Ebook());
            dto.Ebooks.Add(new Ebook());
            dto.EbookGroup.Add(new EbookGroup());
            dto.Note.Add(new Note());
            dto.NoteDetail.Add(new NoteDetail());
            dto.Bookmark.Add(new Bookmark());
            dto.SettingDetail.FontSize = 16;
            dto.SettingDetail.SelectedFontType = "Georgia";
            dto.SettingDetail.ApplicationLanguage = "en";
            dto.SettingDetail.ReadingMode = 1;
            dto.SettingDetail.MaxEbookId = 2;
            dto.SettingDetail.MaxEbookGroupId = 1;
            dto.SettingDetail.MaxNoteId = 1;
            // Adds the object already stored in Ebooks, so one Ebook is reached by two paths, and
            // BinaryFormatter keeps that shared reference on restore.
            dto.SettingDetail.RecentRead.Add(dto.Ebooks[0]);

            BinaryFormatter formatter = new BinaryFormatter();
            using (FileStream stream = File.Create(path))
            {
                formatter.Serialize(stream, dto);
            }
            DTO restored;
            // The first using block must close the written stream first: File.Create opens without
            // sharing, so reopening the file while it is still open throws IOException.
            using (FileStream stream = File.OpenRead(path))
            {
                restored = (DTO)formatter.Deserialize(stream);
            }

            SettingDetail settings = restored.SettingDetail;
            Console.WriteLine("Ebooks: " + restored.Ebooks.Count);
            Console.WriteLine("EbookGroup: " + restored.EbookGroup.Count);
            Console.WriteLine("Note: " + restored.Note.Count);
            Console.WriteLine("NoteDetail: " + restored.NoteDetail.Count);
            Console.WriteLine("Bookmark: " + restored.Bookmark.Count);
            Console.WriteLine("FontSize: " + settings.FontSize);
            Console.WriteLine("SelectedFontType: " + settings.SelectedFontType);
            Console.WriteLine("ApplicationLanguage: " + settings.ApplicationLanguage);
            Console.WriteLine("ReadingMode: " + settings.ReadingMode);
            Console.WriteLine("MaxEbookId: " + settings.MaxEbookId);
            Console.WriteLine("MaxEbookGroupId: " + settings.MaxEbookGroupId);
            Console.WriteLine("MaxNoteId: " + settings.MaxNoteId);
            Console.WriteLine("RecentRead: " + settings.RecentRead.Count);
        }
    }
}
