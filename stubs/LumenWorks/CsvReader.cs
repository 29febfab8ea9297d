// Stand-in for the LumenWorks CSV reader (LumenWorks.Framework.IO.Csv), which no package registry
// reachable here serves. It holds only the members that the importer calls and hands the parsing
// on to Microsoft.VisualBasic.FileIO.TextFieldParser (quoted fields, commas inside quotes).
using System;
using System.IO;
using Microsoft.VisualBasic.FileIO;

namespace LumenWorks.Framework.IO.Csv
{
    /// <summary>What the reader does when a record lacks a field that is read.</summary>
    public enum MissingFieldAction
    {
        /// <summary>Reading a missing field throws.</summary>
        ParseError
    }

    /// <summary>Reads a CSV file record by record.</summary>
    public class CsvReader : IDisposable
    {
        private readonly TextFieldParser m_parser;
        private string[] m_arrRecord;
        private int m_iFieldCount = -1;

        public CsvReader(TextReader reader, bool hasHeaders)
        {
            m_parser = new TextFieldParser(reader);
            m_parser.TextFieldType = FieldType.Delimited;
            m_parser.SetDelimiters(",");
            m_parser.HasFieldsEnclosedInQuotes = true;
            if (hasHeaders)
                ReadNextRecord();
        }

        public MissingFieldAction MissingFieldAction { get; set; }

        public bool SkipEmptyLines { get; set; }

        /// <summary>The number of fields a record has; the first record's count until it is set.</summary>
        public int FieldCount
        {
            get { return m_iFieldCount >= 0 ? m_iFieldCount : (m_arrRecord == null ? 0 : m_arrRecord.Length); }
            set { m_iFieldCount = value; }
        }

        public bool ReadNextRecord()
        {
            do
            {
                if (m_parser.EndOfData)
                {
                    m_arrRecord = null;
                    return false;
                }
                m_arrRecord = m_parser.ReadFields() ?? new string[0];
            }
            while (SkipEmptyLines && Array.TrueForAll(m_arrRecord, f => f.Length == 0));
            return true;
        }

        public string this[int field]
        {
            get
            {
                if (m_arrRecord == null)
                    throw new InvalidOperationException("No record has been read.");
                if (field < 0 || field >= FieldCount)
                    throw new ArgumentOutOfRangeException("field", field, "The field index is out of range.");
                if (field >= m_arrRecord.Length)
                    throw new InvalidDataException("The record has no field " + field + ".");
                return m_arrRecord[field];
            }
        }

        public void Dispose()
        {
            m_parser.Close();
        }
    }
}
