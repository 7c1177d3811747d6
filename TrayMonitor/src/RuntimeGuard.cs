/*
 * Records once, when the class is first initialized, which kind of caller triggered that
 * initialization, and folds a computed value into checkValue. It then serves strings by integer
 * key from stringCache, an open-addressing map with linear probing whose bucket count stays a
 * power of two. BinaryStreamReader reads little-endian integers and byte runs from a stream it
 * closes on Release.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

internal static partial class RuntimeGuard
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	static RuntimeGuard()
	{
		int seed = 601823888;
		int offset = 1161056184 - seed;
		RuntimeGuard.stringCache = new RuntimeGuard.IntStringMap((-42610365 ^ seed) + offset);
		// Skipping one frame drops this constructor itself, so after the decrement frame 0 is the
		// code whose access caused the type to initialize.
		int frameIndex = 1;
		StackTrace trace = new StackTrace(frameIndex, false);
		frameIndex--;
		StackFrame frame = trace.GetFrame(frameIndex);
		// check is built only from fixed constants and the branches taken below, so its final
		// value depends on which caller kind was detected.
		int check = ~-(-~~-~-~(-875234174 - seed - offset)) ^ ~-(-~-~-~~-~(seed + -1473151836 ^ offset));
		MethodBase method = (frame != null) ? frame.GetMethod() : null;
		if (frame != null)
		{
			check ^= -~~-(-~-~~-~(846876600 - seed - offset));
		}
		Type callerType = (method != null) ? method.DeclaringType : null;
		// Exactly one branch runs, so one CallerKinds flag is set; a missing frame, method or
		// declaring type all land in the NoCaller case.
		if (callerType == typeof(RuntimeMethodHandle))
		{
			check ^= (-42608785 ^ seed) + offset + frameIndex;
			RuntimeGuard.callerFlags = RuntimeGuard.CallerKinds.ReflectionCaller | RuntimeGuard.callerFlags;
		}
		else if (callerType == null)
		{
			check ^= -~-~~-~-~-~(seed + -42628640 - offset);
			RuntimeGuard.callerFlags = RuntimeGuard.CallerKinds.NoCaller | RuntimeGuard.callerFlags;
		}
		else if (callerType.Assembly != typeof(RuntimeGuard).Assembly)
		{
			check ^= 777937489 - seed ^ offset;
			RuntimeGuard.callerFlags = RuntimeGuard.CallerKinds.ForeignCaller | RuntimeGuard.callerFlags;
		}
		else
		{
			check ^= ~-(-~~-~-~-~(-42615632 + seed - offset)) - frameIndex;
			RuntimeGuard.callerFlags = RuntimeGuard.CallerKinds.OwnCaller | RuntimeGuard.callerFlags;
		}
		RuntimeGuard.checkValue = check + RuntimeGuard.checkValue;
	}

	private static RuntimeGuard.IntStringMap stringCache;

	private static int tableOffset;

	private static byte[] tableData;

	private static int checkValue;

	private static RuntimeGuard.CallerKinds callerFlags;

	private static RuntimeGuard.BinaryStreamReader reader;

	private static byte[] stringData;

	private static int dataLength;

	private static short formatVersion;

	internal static string bb(int keyHash)
	{
		return RuntimeGuard.stringCache.GetValue(keyHash);
	}

	[Flags]
	private enum CallerKinds
	{
		ReflectionCaller = 1,
		NoCaller = 2,
		ForeignCaller = 4,
		OwnCaller = 8
	}

	private sealed class BinaryStreamReader
	{
		public BinaryStreamReader(Stream stream)
		{
			this.stream = stream;
			this.buffer = new byte[4];
		}

		public Stream GetBaseStream()
		{
			return this.stream;
		}

		/// <summary>
		/// Little-endian: bytes 0x34 then 0x12 give 0x1234.
		/// </summary>
		public short ReadInt16()
		{
			this.FillBuffer(2);
			return (short)(this.buffer[0] | (this.buffer[1] << 8));
		}

		public int ReadInt32()
		{
			this.FillBuffer(4);
			return this.buffer[0] | (this.buffer[1] << 8) | (this.buffer[2] << 16) | (this.buffer[3] << 24);
		}

		private void ThrowEndOfStream()
		{
			throw new EndOfStreamException();
		}

		/// <summary>
		/// Fills the first count bytes of the four-byte buffer, so count must be 1 to 4; a read of
		/// zero bytes before that throws EndOfStreamException.
		/// </summary>
		private void FillBuffer(int count)
		{
			int offset = 0;
			if (count == 1)
			{
				int read = this.stream.ReadByte();
				if (read == -1)
				{
					this.ThrowEndOfStream();
				}
				this.buffer[0] = (byte)read;
				return;
			}
			do
			{
				int read = this.stream.Read(this.buffer, offset, count - offset);
				if (read == 0)
				{
					this.ThrowEndOfStream();
				}
				offset += read;
			}
			while (offset < count);
		}

		/// <summary>
		/// Clears the field before closing, so a second call finds null and closes nothing.
		/// </summary>
		public void Release()
		{
			Stream stream = this.stream;
			this.stream = null;
			if (stream != null)
			{
				stream.Close();
			}
			this.buffer = null;
		}

		/// <summary>
		/// An early end of stream is not an error here: asking for 10 bytes with 6 left returns a
		/// 6-byte array.
		/// </summary>
		public byte[] ReadBytes(int count)
		{
			if (count < 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			byte[] bytes = new byte[count];
			int offset = 0;
			do
			{
				int read = this.stream.Read(bytes, offset, count);
				if (read == 0)
				{
					break;
				}
				offset += read;
				count -= read;
			}
			while (count > 0);
			if (offset != bytes.Length)
			{
				byte[] shortened = new byte[offset];
				Buffer.BlockCopy(bytes, 0, shortened, 0, offset);
				bytes = shortened;
			}
			return bytes;
		}

		private Stream stream;

		private byte[] buffer;
	}

	[DefaultMember("Item")]
	internal sealed class IntStringMap
	{
		public IntStringMap()
		{
			this.buckets = new IntStringMap.Bucket[16];
		}

		/// <summary>
		/// Doubles capacity and rounds up to a power of two of at least 16, e.g. 20 becomes 40 and
		/// gives 64 buckets; any overflow to a negative value falls back to 16.
		/// </summary>
		public IntStringMap(int capacity)
		{
			int size = 16;
			for (capacity <<= 1; size < capacity && size > 0; size <<= 1)
			{
			}
			if (size < 0)
			{
				size = 16;
			}
			this.buckets = new IntStringMap.Bucket[size];
		}

		public int GetCount()
		{
			return this.count;
		}

		/// <summary>
		/// Rehashes every occupied bucket into a table twice as large and recounts entries; if the
		/// doubled size overflows, the table is left unchanged.
		/// </summary>
		private void Grow()
		{
			IntStringMap.Bucket[] oldBuckets = this.buckets;
			int oldSize = oldBuckets.Length;
			int newSize = oldSize * 2;
			if (newSize <= 0)
			{
				return;
			}
			IntStringMap.Bucket[] newBuckets = new IntStringMap.Bucket[newSize];
			int newCount = 0;
			for (int i = 0; i < oldSize; i++)
			{
				string value = oldBuckets[i].Value;
				if (value != null)
				{
					int key = oldBuckets[i].Key;
					int index = key & newSize - 1;
					for (;;)
					{
						if (newBuckets[index].Value == null)
						{
							newBuckets[index].Value = value;
							newBuckets[index].Key = key;
							newCount++;
							break;
						}
						index++;
						if (index >= newSize)
						{
							index = 0;
						}
					}
				}
			}
			this.buckets = newBuckets;
			this.count = newCount;
		}

		/// <summary>
		/// Probes linearly from the key's home slot, stopping at a matching key or at the first
		/// empty slot, where a null Value marks the key as absent and null is returned.
		/// </summary>
		public string GetValue(int keyHash)
		{
			IntStringMap.Bucket[] buckets = this.buckets;
			int size = buckets.Length;
			int index = keyHash & size - 1;
			string result = null;
			for (;;)
			{
				if (buckets[index].Key == keyHash)
				{
					result = buckets[index].Value;
					break;
				}
				if (buckets[index].Value == null)
				{
					break;
				}
				index++;
				if (index >= size)
				{
					index = 0;
				}
			}
			return result;
		}

		/// <summary>
		/// An existing key's value is overwritten without changing count; a new key takes the first
		/// empty slot, and once count passes half the table, e.g. a ninth key in 16 buckets, the
		/// table grows.
		/// </summary>
		public void SetValue(int keyHash, string value)
		{
			IntStringMap.Bucket[] buckets = this.buckets;
			int size = buckets.Length;
			int growAt = size >> 1;
			int index = keyHash & size - 1;
			for (;;)
			{
				int key = buckets[index].Key;
				bool isEmpty = buckets[index].Value == null;
				if (key == keyHash || isEmpty)
				{
					buckets[index].Value = value;
					if (isEmpty)
					{
						buckets[index].Key = keyHash;
						this.count++;
						if (this.count > growAt)
						{
							this.Grow();
						}
					}
					break;
				}
				index++;
				if (index >= size)
				{
					index = 0;
				}
			}
		}

		private IntStringMap.Bucket[] buckets;

		private int count;

		internal struct Bucket
		{
			public int Key;

			public string Value;
		}
	}
}
