/*
 * Empty class; Serializable lets Ebook objects sit in serialized graphs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CapstoneProjectAEReader.Entities.Models
{
    [Serializable]
    public class Ebook
    {
    }
}
