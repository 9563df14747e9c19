/*
 * Bundles the reader's data into one object that can be serialized as a unit: ebooks, ebook
 * groups, notes, note details, bookmarks and settings. GetObjectData stores each of the six
 * members under a fixed string key. The SerializationInfo constructor reads them back by the same
 * keys, so the two lists of keys must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CapstoneProjectAEReader.Entities.Models
{
    [Serializable]
    public class DTO : ISerializable
    
    {
        /// <summary>
        /// Each collection starts as an empty list, so a new DTO hands out no null list until a
        /// setter assigns one.
        /// </summary>
        private List<Ebook> _ebooks = new List<Ebook>();

        private List<NoteDetail> _noteDetail = new List<NoteDetail>();

        private List<Note> _note = new List<Note>();

        private List<EbookGroup> _ebookGroup = new List<EbookGroup>();

        private List<Bookmark> _bookmark = new List<Bookmark>();

        private SettingDetail _settingDetail = new SettingDetail();

        public DTO() { }

        public SettingDetail SettingDetail
        {
            get { return _settingDetail; }
            set { _settingDetail = value; }
        }

        public List<Ebook> Ebooks
        {
            get { return _ebooks; }
            set { _ebooks = value; }
        }

        public List<NoteDetail> NoteDetail
        {
            get { return _noteDetail; }
            set { _noteDetail = value; }
        }

        public List<Note> Note
        {
            get { return _note; }
            set { _note = value; }
        }
        
        public List<EbookGroup> EbookGroup
        {
            get { return _ebookGroup; }
            set { _ebookGroup = value; }
        }

        public List<Bookmark> Bookmark
        {
            get { return _bookmark; }
            set { _bookmark = value; }
        }


        /// <summary>
        /// The formatter calls this on deserialization. GetValue throws a SerializationException if
        /// a key is absent, so data written without one of these six names cannot be loaded.
        /// Renaming a key here without changing GetObjectData breaks reading of previously
        /// serialized data.
        /// </summary>
        public DTO(SerializationInfo info, StreamingContext ctxt)
        {
            //Get the values from info and assign them to the members
            this.EbookGroup = (List<EbookGroup>)info.GetValue("EbookGroup", typeof(List<EbookGroup>));
            this.Bookmark = (List<Bookmark>)info.GetValue("Bookmark", typeof(List<Bookmark>));
            this.Note = (List<Note>)info.GetValue("Note", typeof(List<Note>));
            this.NoteDetail = (List<NoteDetail>)info.GetValue("NoteDetail", typeof(List<NoteDetail>));
            Ebooks = (List<Ebook>)info.GetValue("Ebooks", typeof(List<Ebook>));
            this.SettingDetail = (SettingDetail)info.GetValue("SettingDetail", typeof(SettingDetail));
        }
        // When we implement ISerializable implements this
        public  void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            //Add the values to info.
            info.AddValue("EbookGroup", this.EbookGroup);
            info.AddValue("Bookmark", this.Bookmark);
            info.AddValue("Note", this.Note);
            info.AddValue("NoteDetail", this.NoteDetail);
            info.AddValue("Ebooks", this.Ebooks);
            // SettingDetail goes to the formatter as a nested object and is serialized by its own
            // rules, not through this method.
            info.AddValue("SettingDetail", this.SettingDetail);
        }
    }
}
