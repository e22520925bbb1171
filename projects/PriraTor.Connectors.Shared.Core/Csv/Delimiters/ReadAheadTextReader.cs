namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;

	/// <summary>
	/// The ReadAheadTextReader class.
	/// </summary>
	/// <seealso cref="System.IO.TextReader" />
	internal class ReadAheadTextReader : TextReader
	{
		/// <summary>
		/// The text reader.
		/// </summary>
		private TextReader _textReader;

		/// <summary>
		/// The read ahead buffer.
		/// </summary>
		private Queue<int> _readAheadBuffer;

		/// <summary>
		/// Initializes a new instance of the <see cref="ReadAheadTextReader" /> class.
		/// </summary>
		/// <param name="text_reader">The text_reader.</param>
		public ReadAheadTextReader(TextReader text_reader)
		{
			_textReader = text_reader;
			_readAheadBuffer = new Queue<int>();
		}

		/// <summary>
		/// Commits the read aheads.
		/// </summary>
		public void CommitReadAheads()
		{
			_readAheadBuffer.Clear();
		}

		/// <summary>
		/// Peeks at the read ahead character at the given position, taking queued
		/// characters before the inner reader.
		/// </summary>
		/// <param name="index">The read ahead position, counting queued characters first.</param>
		/// <returns></returns>
		public int PeekAhead(int index)
		{
			return index < _readAheadBuffer.Count ? _readAheadBuffer.ElementAt(index) : _textReader.Peek();
		}

		/// <summary>
		/// Reads next character ahead and enqueues it for enumeration
		/// if and when _textReader reaches the char; a position already
		/// queued is not read again.
		/// </summary>
		/// <param name="index">The read ahead position, counting queued characters first.</param>
		/// <returns></returns>
		public int ReadAhead(int index)
		{
			if (index < _readAheadBuffer.Count)
				return _readAheadBuffer.ElementAt(index);
			var result = _textReader.Read();
			_readAheadBuffer.Enqueue(result);
			return result;
		}

		/// <summary>
		/// Reads the next character from the stream.
		/// </summary>
		/// <returns>The next character from the input stream represented by
		/// the System.IO.TextReader object, or -1 if no more characters are available.
		/// </returns>
		public override int Read()
		{
			// Queued read-ahead chars are replayed first, in order, before the inner reader is
			// read again.
			if (_readAheadBuffer.Count > 0)
				return _readAheadBuffer.Dequeue();
			else
				return _textReader.Read();
		}

		/// <summary>
		/// Reads the next character without changing the state of the reader
		/// or the character source. Returns the next available character
		/// without actually reading it from the input stream.
		/// </summary>
		/// <returns>An integer representing the next character to be read, or -1
		/// if there are no more characters available or the reader does not support
		/// seeking.
		/// </returns>
		public override int Peek()
		{
			// Peek has to follow the same order as Read, or line-ending pairs would be judged on
			// the wrong char.
			if (_readAheadBuffer.Count > 0)
				return _readAheadBuffer.Peek();
			else
				return _textReader.Peek();
		}

		/// <summary>
		/// Closes the text reader.
		/// </summary>
		public override void Close()
		{
			_readAheadBuffer.Clear();
			_textReader.Close();
		}
	}
}
