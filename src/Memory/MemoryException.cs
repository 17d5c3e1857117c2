/*
 * Exception type for segment range, word-size and missing-value errors raised by Segment.
 */
using System;

namespace Memory
{
	public class MemoryException : ApplicationException
	{
		public MemoryException(string Message) : base(Message)
		{
		}
	}
}
