/*
 * Wraps a TextReader with a queue of characters read ahead but not yet consumed, so a
 * multi-character delimiter test can back out. Read and Peek serve the queue first, in order,
 * before the wrapped reader. CommitReadAheads drops the queue, which consumes those characters.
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
        /// Call only after a full match; characters dropped here are never returned by Read.
        /// </summary>
        public void CommitReadAheads()
        {
            _readAheadBuffer.Clear();
        }

        public int PeekAhead(int index)
        {
            // Looks at the buffered characters first, by position, before the underlying reader.
            return index < _readAheadBuffer.Count ? _readAheadBuffer.ElementAt(index) : _textReader.Peek();
        }

        public int ReadAhead(int index)
        {
            // A position already buffered is not read again.
            if (index < _readAheadBuffer.Count)
            {
                return _readAheadBuffer.ElementAt(index);
            }

            int code = _textReader.Read();
            _readAheadBuffer.Enqueue(code);
            return code;
        }

        public override int Read()
        {
            if (_readAheadBuffer.Count > 0)
            {
                return _readAheadBuffer.Dequeue();
            }

            return _textReader.Read();
        }

        public override int Peek()
        {
            if (_readAheadBuffer.Count > 0)
            {
                return _readAheadBuffer.Peek();
            }

            return _textReader.Peek();
        }

        /// <summary>
        /// Closing the wrapper also closes the wrapped reader and discards any buffered characters.
        /// </summary>
        public override void Close()
        {
            _readAheadBuffer.Clear();
            _textReader.Close();
        }
    }
}
