/*
 * Defines five exception types that each only pass a message string to the Exception constructor;
 * only SkipFileException is marked Serializable, and none adds members beyond that constructor.
 */
using System;

namespace Common.Exceptions
{
	/// <summary>
	/// ユーザーがキャンセルした時に使用されます
	/// </summary>
	public class CancelException : Exception
	{
		public CancelException(string str) : base(str) { }
	}

	public class SkipAllException : Exception
	{
		public SkipAllException(string str) : base(str) { }
	}

	[Serializable]
	public class SkipFileException : Exception
	{
		public SkipFileException(string str) : base(str) { }
	}

	public class DuplicateException : Exception
	{
		public DuplicateException(string str) : base(str) { }
	}

	public class NotContainException : Exception
	{
		public NotContainException(string str) : base(str) { }
	}
}
