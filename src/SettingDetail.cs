/*
 * Holds the user's font, language and reading-mode preferences, three integer counters named for
 * ebook, group and note ids, and a list of recently read ebooks. An instance travels inside DTO,
 * which stores it under the SettingDetail key when it is serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CapstoneProjectAEReader.Entities.Models
{
    [Serializable]
    public class SettingDetail
    {
        /// <summary>
        /// FontSize and ReadingMode are plain integers with no range check, so any value a caller
        /// sets is kept as is.
        /// </summary>
        private int _fontSize;

        public int FontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }
        private string _selectedFontType;

        public string SelectedFontType
        {
            get { return _selectedFontType; }
            set { _selectedFontType = value; }
        }
        private string _applicationLanguage;

        public string ApplicationLanguage
        {
            get { return _applicationLanguage; }
            set { _applicationLanguage = value; }
        }
        private int _readingMode;

        public int ReadingMode
        {
            get { return _readingMode; }
            set { _readingMode = value; }
        }
        /// <summary>
        /// The id counters default to zero on a new instance, and nothing in this class changes
        /// them, so callers must set them.
        /// </summary>
        private int _maxEbookId;

        public int MaxEbookId
        {
            get { return _maxEbookId; }
            set { _maxEbookId = value; }
        }

        private int _maxEbookGroupId;

        public int MaxEbookGroupId
        {
            get { return _maxEbookGroupId; }
            set { _maxEbookGroupId = value; }
        }
        private int _maxNoteId;

        public int MaxNoteId
        {
            get { return _maxNoteId; }
            set { _maxNoteId = value; }
        }
        /// <summary>
        /// Starts as an empty list so RecentRead is not null on a new instance.
        /// </summary>
        private List<Ebook> _recentRead = new List<Ebook>();

        public List<Ebook> RecentRead
        {
            get { return _recentRead; }
            set { _recentRead = value; }
        }

        public SettingDetail() { }

        /// <summary>
        /// Reads five values back by key. The names and types must match those written by
        /// GetObjectData, because GetValue throws if a name is absent or the stored value cannot be
        /// converted to the requested type.
        /// </summary>
        public SettingDetail (SerializationInfo info, StreamingContext ctxt)
        {
            //Get the values from info and assign them to the members
            FontSize = (int)info.GetValue("FontSize", typeof(int));
            SelectedFontType = (string)info.GetValue("SelectedFontType", typeof(string));
            ApplicationLanguage = (string)info.GetValue("ApplicationLanguage", typeof(string));
            ReadingMode = (int)info.GetValue("ReadingMode", typeof(int));
            RecentRead = (List<Ebook>)info.GetValue("RecentRead", typeof(List<Ebook>));
            
        }
        /// <summary>
        /// Writes the five keys the constructor above reads, each under its property name. The
        /// three id counters are not among them.
        /// </summary>
        public  void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            //Add the values to info.
            info.AddValue("FontSize", FontSize);
            info.AddValue("SelectedFontType", SelectedFontType);
            info.AddValue("ApplicationLanguage", ApplicationLanguage);
            info.AddValue("ReadingMode", ReadingMode);
            info.AddValue("RecentRead", RecentRead);
        }
    }
}
