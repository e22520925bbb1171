using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
	class ReadAheadTextReader : TextReader
	{
		private TextReader _textReader;

		// Will store the characters u wish to peek on
		private Queue<int> _readAheadBuffer;

		public ReadAheadTextReader(TextReader text_reader)
		{
			_textReader = text_reader;

			// Time for our buffer queue
			_readAheadBuffer = new Queue<int>();
		}

		/// <summary>
		/// Drops the queued chars, which the caller has decided belong to a matched delimiter.
		/// </summary>
		public void CommitReadAheads()
		{
			_readAheadBuffer.Clear();
		}

		public int PeekAhead(int index)
		{
			// Queued chars are looked at first, by position, before the underlying reader.
			return index < _readAheadBuffer.Count ? _readAheadBuffer.ElementAt(index) : _textReader.Peek();
		}

		public int ReadAhead(int index)
		{
			// A position already queued is not read again.
			if(index < _readAheadBuffer.Count)
			{
				return _readAheadBuffer.ElementAt(index);
			}

			int readAheadCharacter = _textReader.Read();

			// Queued chars come back first from Read and Peek, in the order they were read.
			_readAheadBuffer.Enqueue(readAheadCharacter);
			
			return readAheadCharacter;
		}

		public override int Read()
		{
			// First return from the readAheadQueue if available
			if(_readAheadBuffer.Count > 0)
			{
				return _readAheadBuffer.Dequeue();
			}

			// Otherwise return from the underlying reader
			return _textReader.Read();
		}

		public override int Peek()
		{
			// First return from the readAheadQueue if available
			if(_readAheadBuffer.Count > 0)
			{
				return _readAheadBuffer.Peek();
			}

			// Otherwise return from the underlying reader
			return _textReader.Peek();
		}

		public override void Close()
		{
			_readAheadBuffer.Clear();
			_textReader.Close();
		}
	}
}
