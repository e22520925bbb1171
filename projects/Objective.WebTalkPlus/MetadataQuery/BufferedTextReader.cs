using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery
{
    /// <summary>
    /// A text reader that allows peeking ahead by up to _bufferLength characters.
    /// </summary>
    internal class BufferedTextReader
    {
        /// <summary>
        /// The number of characters to buffer.
        /// </summary>
        private int _bufferLength = 50;

        /// <summary>
        /// The underlying text reader.
        /// </summary>
        private readonly TextReader _textReader;

        /// <summary>
        /// A buffer to read ahead into.
        /// </summary>
        private Queue<char> _charBuffer;

        /// <summary>
        /// The current position in the string being read.
        /// </summary>
        public int CharPosition { get; private set; }

        public BufferedTextReader(TextReader text_reader)
        {
            _textReader = text_reader;
            // The queue capacity matches the read-ahead size, so the buffer never grows past 50
            // characters.
            _charBuffer = new Queue<char>(_bufferLength);
            // Starts at -1 so the first Read moves it to 0, making CharPosition the zero-based
            // index of the last character consumed.
            CharPosition = -1;
        }

        /// <summary>
        /// Retrieves up to the configured _bufferLength characters from the underlying TextReader and stores them in the _charBuffer queue
        /// </summary>
        /// A value indicating if the buffer has something in it
        private bool EnsureBuffer()
        {
            // Fills up to 50 characters at once, so one refill may pull many characters from the
            // underlying reader.
            while (_charBuffer.Count < _bufferLength)
            {
                int next_char = _textReader.Read();

                if (next_char == -1)
                {
                    // At end of stream this still reports true if earlier reads left characters
                    // queued, so buffered text is never lost.
                    return _charBuffer.Any();
                }

                _charBuffer.Enqueue((char)next_char);
            }

            return true;
        }

        /// <summary>
        /// Gets the next character in the buffer without advancing the current position.
        /// </summary>
        /// <param name="next_char">The next character in the buffer.</param>
        /// <returns>A value indicating if a character was available.</returns>
        public bool Peek(out char next_char)
        {
            // Refills only when the queue is empty; a partly filled queue is served as it is.
            if (_charBuffer.Count == 0 && !EnsureBuffer())
            {
                next_char = '\0';
                return false;
            }

            // Peek never changes CharPosition, so a token's position is only taken from Read.
            next_char = _charBuffer.Peek();
            return true;
        }

        /// <summary>
        /// Gets the next character in the buffer and advances the current position.
        /// </summary>
        /// <param name="next_char">The next character in the buffer.</param>
        /// <returns>A value indicating if a character was available.</returns>
        public bool Read(out char next_char)
        {
            if (_charBuffer.Count == 0 && !EnsureBuffer())
            {
                next_char = '\0';
                return false;
            }

            next_char = _charBuffer.Dequeue();
            // Only advances on a successful read, so end of stream leaves the position on the last
            // character.
            CharPosition++;
            return true;
        }
    }
}
