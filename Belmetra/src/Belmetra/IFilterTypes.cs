/*
 * Declares the IFilter enums and structs as plain values. IFILTER_INIT is a bit set whose members
 * are combined with |, while CHUNKSTATE and CHUNK_BREAKTYPE each hold one value at a time.
 */
using System;

namespace Belmetra
{
    // The types IFilter and STAT_CHUNK use, with the values of the Windows SDK (filter.h).

    [Flags]
    public enum IFILTER_INIT : uint
    {
        /// <summary>
        /// Each value is a distinct power of two, so any set of options combines without overlap,
        /// for example CANON_PARAGRAPHS | CANON_SPACES is 9.
        /// </summary>
        CANON_PARAGRAPHS = 1, HARD_LINE_BREAKS = 2, CANON_HYPHENS = 4, CANON_SPACES = 8,
        APPLY_INDEX_ATTRIBUTES = 16, APPLY_OTHER_ATTRIBUTES = 32, INDEXING_ONLY = 64, SEARCH_LINKS = 128,
        APPLY_CRAWL_ATTRIBUTES = 256, FILTER_OWNED_VALUE_OK = 512, FILTER_AGGRESSIVE_BREAK = 1024,
        DISABLE_EMBEDDED = 2048, EMIT_FORMATTING = 4096
    }

    public enum CHUNKSTATE { CHUNK_TEXT = 1, CHUNK_VALUE = 2, CHUNK_FILTER_OWNED_VALUE = 4 }

    public enum CHUNK_BREAKTYPE { CHUNK_NO_BREAK = 0, CHUNK_EOW = 1, CHUNK_EOS = 2, CHUNK_EOP = 3, CHUNK_EOC = 4 }

    public struct FULLPROPSPEC
    {
        public Guid guidPropSet;
        public PROPSPEC psProperty;
    }

    public struct FILTERREGION
    {
        /// <summary>
        /// cwcStart and cwcExtent count wide characters within the chunk named by idChunk: the
        /// region's offset and its length.
        /// </summary>
        public uint idChunk;
        public uint cwcStart;
        public uint cwcExtent;
    }
}
