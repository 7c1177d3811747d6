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
		int frameIndex = 1;
		StackTrace trace = new StackTrace(frameIndex, false);
		frameIndex--;
		StackFrame frame = trace.GetFrame(frameIndex);
		int check = ~-(-~~-~-~(-875234174 - seed - offset)) ^ ~-(-~-~-~~-~(seed + -1473151836 ^ offset));
		MethodBase method = (frame != null) ? frame.GetMethod() : null;
		if (frame != null)
		{
			check ^= -~~-(-~-~~-~(846876600 - seed - offset));
		}
		Type callerType = (method != null) ? method.DeclaringType : null;
		if (callerType == typeof(RuntimeMethodHandle))
		{
			check ^= (-42608785 ^ seed) + offset + frameIndex;
			RuntimeGuard.callerFlags = RuntimeGuard.j.ReflectionCaller | RuntimeGuard.callerFlags;
		}
		else if (callerType == null)
		{
			check ^= -~-~~-~-~-~(seed + -42628640 - offset);
			RuntimeGuard.callerFlags = RuntimeGuard.j.NoCaller | RuntimeGuard.callerFlags;
		}
		else if (callerType.Assembly != typeof(RuntimeGuard).Assembly)
		{
			check ^= 777937489 - seed ^ offset;
			RuntimeGuard.callerFlags = RuntimeGuard.j.ForeignCaller | RuntimeGuard.callerFlags;
		}
		else
		{
			check ^= ~-(-~~-~-~-~(-42615632 + seed - offset)) - frameIndex;
			RuntimeGuard.callerFlags = RuntimeGuard.j.OwnCaller | RuntimeGuard.callerFlags;
		}
		RuntimeGuard.checkValue = check + RuntimeGuard.checkValue;
	}

	private static RuntimeGuard.IntStringMap stringCache;

	private static int tableOffset;

	private static byte[] tableData;

	private static int checkValue;

	private static RuntimeGuard.j callerFlags;

	private static RuntimeGuard.BinaryStreamReader reader;

	private static byte[] stringData;

	private static int dataLength;

	private static short formatVersion;

	internal static string bb(int A_1)
	{
		return RuntimeGuard.stringCache.GetValue(A_1);
	}

	[Flags]
	private enum j
	{
		ReflectionCaller = 1,
		NoCaller = 2,
		ForeignCaller = 4,
		OwnCaller = 8
	}

	private sealed class BinaryStreamReader
	{
		public BinaryStreamReader(Stream A_1)
		{
			this.stream = A_1;
			this.buffer = new byte[4];
		}

		public Stream GetBaseStream()
		{
			return this.stream;
		}

		public short ReadInt16()
		{
			this.FillBuffer(2);
			return (short)((int)this.buffer[0] | ((int)this.buffer[1] << 8));
		}

		public int ReadInt32()
		{
			this.FillBuffer(4);
			return (int)this.buffer[0] | ((int)this.buffer[1] << 8) | ((int)this.buffer[2] << 16) | ((int)this.buffer[3] << 24);
		}

		private void ThrowEndOfStream()
		{
			throw new EndOfStreamException();
		}

		private void FillBuffer(int A_1)
		{
			int num = 0;
			if (A_1 == 1)
			{
				int num2 = this.stream.ReadByte();
				if (num2 == -1)
				{
					this.ThrowEndOfStream();
				}
				this.buffer[0] = (byte)num2;
				return;
			}
			do
			{
				int num2 = this.stream.Read(this.buffer, num, A_1 - num);
				if (num2 == 0)
				{
					this.ThrowEndOfStream();
				}
				num += num2;
			}
			while (num < A_1);
		}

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

		public byte[] ReadBytes(int A_1)
		{
			if (A_1 < 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			byte[] array = new byte[A_1];
			int num = 0;
			do
			{
				int num2 = this.stream.Read(array, num, A_1);
				if (num2 == 0)
				{
					break;
				}
				num += num2;
				A_1 -= num2;
			}
			while (A_1 > 0);
			if (num != array.Length)
			{
				byte[] array2 = new byte[num];
				Buffer.BlockCopy(array, 0, array2, 0, num);
				array = array2;
			}
			return array;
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

		public IntStringMap(int A_1)
		{
			int num = 16;
			for (A_1 <<= 1; num < A_1 && num > 0; num <<= 1)
			{
			}
			if (num < 0)
			{
				num = 16;
			}
			this.buckets = new IntStringMap.Bucket[num];
		}

		public int GetCount()
		{
			return this.count;
		}

		private void Grow()
		{
			IntStringMap.Bucket[] array = this.buckets;
			int num = array.Length;
			int num2 = num * 2;
			if (num2 <= 0)
			{
				return;
			}
			IntStringMap.Bucket[] array2 = new IntStringMap.Bucket[num2];
			int num3 = 0;
			for (int i = 0; i < num; i++)
			{
				string text = array[i].Value;
				if (text != null)
				{
					int num4 = array[i].Key;
					int num5 = num4 & num2 - 1;
					for (;;)
					{
						if (array2[num5].Value == null)
						{
							array2[num5].Value = text;
							array2[num5].Key = num4;
							num3++;
							break;
						}
						num5++;
						if (num5 >= num2)
						{
							num5 = 0;
						}
					}
				}
			}
			this.buckets = array2;
			this.count = num3;
		}

		public string GetValue(int keyHash)
		{
			IntStringMap.Bucket[] array = this.buckets;
			int num = array.Length;
			int num2 = keyHash & num - 1;
			string result = null;
			for (;;)
			{
				if (array[num2].Key == keyHash)
				{
					result = array[num2].Value;
					break;
				}
				if (array[num2].Value == null)
				{
					break;
				}
				num2++;
				if (num2 >= num)
				{
					num2 = 0;
				}
			}
			return result;
		}

		public void SetValue(int A_2, string A_3)
		{
			IntStringMap.Bucket[] array = this.buckets;
			int num = array.Length;
			int num2 = num >> 1;
			int num3 = A_2 & num - 1;
			for (;;)
			{
				int key = array[num3].Key;
				bool flag = array[num3].Value == null;
				if (key == A_2 || flag)
				{
					array[num3].Value = A_3;
					if (flag)
					{
						array[num3].Key = A_2;
						this.count++;
						if (this.count > num2)
						{
							this.Grow();
						}
					}
					break;
				}
				num3++;
				if (num3 >= num)
				{
					num3 = 0;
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
