/*
 * Wraps a reader with a queue of characters taken from it in advance. A matcher can look at
 * several upcoming characters and either consume them all by committing, or leave them to be
 * returned again by Read and Peek.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
    internal class ReadAheadTextReader : TextReader
    {
        private TextReader _textReader;
        private Queue<int> _readAheadBuffer;

        public ReadAheadTextReader(TextReader textReader)
        {
            _textReader = textReader;
            _readAheadBuffer = new Queue<int>();
        }

        /// <summary>
        /// Clearing the queue is what consumes a matched run; otherwise those characters would be
        /// read again as data.
        /// </summary>
        public void CommitReadAheads() => _readAheadBuffer.Clear();

        /// <summary>
        /// Peeks at the character at that position, taking the queued characters before the
        /// underlying reader.
        /// </summary>
        public int PeekAhead(int index) => index < _readAheadBuffer.Count ? _readAheadBuffer.ElementAt(index) : _textReader.Peek();

        public int ReadAhead(int index)
        {
            // A position already queued is not read again.
            if (index < _readAheadBuffer.Count)
                return _readAheadBuffer.ElementAt(index);

            var item = _textReader.Read();
            _readAheadBuffer.Enqueue(item);
            return item;
        }

        /// <summary>
        /// Queued characters are returned first, so the original order is kept.
        /// </summary>
        public override int Read() => _readAheadBuffer.Count > 0 ? _readAheadBuffer.Dequeue() : _textReader.Read();

        public override int Peek() =>
            _readAheadBuffer.Count > 0 ? _readAheadBuffer.Peek() : _textReader.Peek();

        public override void Close()
        {
            _readAheadBuffer.Clear();
            _textReader.Close();
        }
    }
}
