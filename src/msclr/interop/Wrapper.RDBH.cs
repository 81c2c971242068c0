/*
 * Wraps a native read-database session API for managed callers. Two handle classes own native
 * buffers: one copies a managed unit read request, including its four names, into a native
 * request, and the other reserves room for read answers. Each hands its pointer out through a
 * double pointer and frees it on Dispose or finalization. RdbhCommon opens the native session
 * lazily through RdbhPointer, closes it on disposal, and offers helpers for logging errors and
 * reading native records back into structs. RdbhAsynchronous owns one RdbhCommon and binds the
 * session's event handle to a caller's wait handle.
 */
using System;
using System.Runtime.InteropServices;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.PDBH;
using Welbetor.IA.iPCS.Platform.Infra.Common.Logger;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Properties;
using System.Reflection;
using System.Threading;

namespace msclr.interop
{
	/// <summary>
	/// Owns a native _RdUnitReadReq built from a managed request. The caller receives a raw pointer
	/// but not ownership, so this handle must stay undisposed until the native call that reads the
	/// request has finished.
	/// </summary>
	internal class UnitReadRequestHandle : context_node_base, IDisposable
	{
		/// <summary>
		/// Native request buffer owned by this handle; it is reset to null once freed, which makes
		/// repeated frees no-ops.
		/// </summary>
		private unsafe _RdUnitReadReq* toPtr;
		/// <summary>
		/// Holds the UnmanagedString objects for the four names, so their lifetime follows this
		/// context rather than the request buffer.
		/// </summary>
		private readonly marshal_context context;

		/// <summary>
		/// RdUnitReadReq からネイティブの _RdUnitReadReq を作る。
		/// </summary>
		/// <param name="to_object">作った _RdUnitReadReq を受け取るポインタ</param>
		/// <param name="from_object">RdUnitReadReq</param>
		public unsafe UnitReadRequestHandle(_RdUnitReadReq** to_object, RdUnitReadReq* from_object)
		{
			// All four names are checked before anything is allocated, so a failing check leaves
			// no native memory or context behind; only the common and item names pass a field
			// label and a length limit.
			checkName(from_object->PlantName, Resource.InvalidOperationException_NullPlantName);
			checkName(from_object->UnitName, Resource.InvalidOperationException_NullUnitName);
			checkName(from_object->CommonName, Resource.InvalidOperationException_NullCommonName, "CommonName", Constants.MaxCommonBlockNameLength);
			checkName(from_object->ItemName, Resource.InvalidOperationException_NullItemName, "ItemName", Constants.MaxItemNameLength);

			this.context = new marshal_context();
			this.toPtr = allocate<_RdUnitReadReq>(1);
			// Each UnmanagedString is given the address of the matching name field inside the
			// native request and is registered on the context's clean-up list.
			this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->plantName, from_object->PlantName));
			this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->unitName, from_object->UnitName));
			this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->commonName, from_object->CommonName));
			this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->itemName, from_object->ItemName));
			// The two array values are copied as-is; only after every field is filled is the
			// pointer written out to the caller.
			this.toPtr->array1 = from_object->Array1;
			this.toPtr->array2 = from_object->Array2;
			*to_object = this.toPtr;
		}

		/// <summary>
		/// The finalizer path frees only the native buffer, because the context is a managed object
		/// that may already have been finalized.
		/// </summary>
		~UnitReadRequestHandle()
		{
			Dispose(false);
		}

		private unsafe void FreePointer()
		{
			if (toPtr != null)
			{
				// The request buffer is released through the native deleter with its size, and
				// the pointer is cleared so a second Dispose or the finalizer never frees it twice.
				Module1.delete(toPtr, sizeof(_RdUnitReadReq));
				toPtr = null;
			}
		}

		/// <summary>
		/// On an explicit Dispose, the buffer is freed first and the context is disposed in a
		/// finally block, so the name strings are still released if freeing the buffer throws.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					FreePointer();
				}
				finally
				{
					((IDisposable)context).Dispose();
				}
			}
			else
			{
				FreePointer();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// The buffer is already freed here, so finalization is suppressed to avoid a second,
			// pointless Dispose(false) pass.
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Owns a native answer area that the caller fills through the pointer handed out by the
	/// constructor; it has no managed context, so both disposal paths do the same work.
	/// </summary>
	internal class ReadAnsHandle : context_node_base, IDisposable
	{
		private unsafe _RdReadAns* toPtr;

		/// <summary>
		/// 読み出し結果 count 件分のネイティブ領域を確保する。
		/// </summary>
		/// <param name="to_object">確保した領域を受け取るポインタ</param>
		/// <param name="count">件数</param>
		public unsafe ReadAnsHandle(_RdReadAns** to_object, int count)
		{
			// Reserves count _RdReadAns records in one block, for example count 4 gives room for
			// four consecutive answers.
			this.toPtr = allocate<_RdReadAns>(count);
			*to_object = this.toPtr;
		}

		~ReadAnsHandle()
		{
			Dispose(false);
		}

		private unsafe void FreePointer()
		{
			if (toPtr != null)
			{
				Module1.delete(toPtr, sizeof(_RdReadAns));
				toPtr = null;
			}
		}

		/// <summary>
		/// No managed resources are held, so disposing and finalizing both just free the native
		/// area.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			FreePointer();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
	using msclr.interop;

	/// <summary>
	/// Managed form of one read answer: the value, a 16-bit detail code, a type byte, a size byte
	/// and flags, followed by two filler bytes marshalled as a fixed two-byte array.
	/// </summary>
	public struct RdReadAns
	{
		FcDbDataValue rd;
		ushort rtncode;
		byte type;
		byte size;
		ushort flag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		byte[] dummy;

		/// <summary>
		/// The raw value is interpreted by the type byte, so the same bytes in rd read differently
		/// when Type changes.
		/// </summary>
		public object Rd
		{
			get
			{
				return rd.GetValueObject((ValueTypeCode)type);
			}
			set
			{
				// A null value is ignored, which leaves the previous rd contents unchanged rather
				// than clearing them.
				if (value != null)
					rd.SetValueObject(value);
			}
		}
		public ulong Rtncode
		{
			get
			{
				// The record's bare detail code (0 when the record was read).
				return rtncode;
			}
			set
			{
				// Only the low 16 bits are kept in the default unchecked context, so setting 70000
				// stores 4464.
				rtncode = (ushort)value;
			}
		}
		public byte Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}
		public byte Size
		{
			get
			{
				return size;
			}
			set
			{
				size = value;
			}
		}
		public ushort Flag
		{
			get
			{
				return flag;
			}
			set
			{
				flag = value;
			}
		}

		/// <summary>
		/// The hash covers rtncode, type, size and flag but leaves out rd and dummy, so answers
		/// differing only in their value hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return rtncode.GetHashCode() ^ type.GetHashCode() ^ size.GetHashCode() ^ flag.GetHashCode();
		}
		/// <summary>
		/// Both operators defer to the struct's Equals, so == and != agree with it by construction.
		/// </summary>
		public static bool operator == (RdReadAns arg1 , RdReadAns arg2)
		{
			return arg1.Equals(arg2);
		}
		public static bool operator != (RdReadAns arg1 , RdReadAns arg2)
		{
			return !arg1.Equals(arg2);
		}
	}

	/// <summary>
	/// Holds one native session per instance, opened on first demand with the stored project name
	/// and option and closed on Dispose or finalization.
	/// </summary>
	class RdbhCommon : IRdbhCommon
	{
		/// <summary>
		/// Zero means no session is open; it is set by RdOpen through a ref argument and cleared by
		/// CloseRdbh.
		/// </summary>
		private IntPtr rdbhPointer;
		private string rdbhProjectName;
		private int rdbhOption;
		/// <summary>
		/// Set only by an explicit Dispose; once set, RdbhPointer throws ObjectDisposedException
		/// instead of reopening a session.
		/// </summary>
		private bool disposed;

		public RdbhCommon(string projectName, int option)
		{
			rdbhProjectName = projectName;
			rdbhOption = option ;
			disposed = false;
		}
		public RdbhCommon()
		{
			rdbhProjectName = "";
			rdbhOption = 0;
			disposed = false;
		}
		~RdbhCommon()
		{
			Dispose(false);
		}

		/// <summary>
		/// セッション。初めて使うときに、保持しているプロジェクト名とオプションで開く。
		/// </summary>
		internal IntPtr RdbhPointer
		{
			get
			{
				if (disposed)
				{
					throw new ObjectDisposedException(GetType().Name);
				}
				// RdOpen writes the pointer only on success, so after a failed open it stays zero
				// and the next access tries to open again.
				if (IntPtr.Zero == rdbhPointer)
				{
					ulong ret = RdOpen(rdbhProjectName, rdbhOption, ref rdbhPointer);
					if (ret != 0)
					{
						// LogError returns the exception it logged, which lets the log and the
						// throw happen in one statement, with RdOpen's error code in the log
						// entry.
						throw LogError(new InvalidOperationException(Resource.InvalidOperationException_RdOpen), ret, GetType().Name + ".RdbhPointer");
					}
				}
				return rdbhPointer;
			}
		}

		/// <summary>
		/// 各クライアントにおいて他サーバに対するアクセス情報を登録する
		/// </summary>
		/// <param name="projectName">使用するプロジェクト名</param>
		/// <param name="option">オプション情報</param>
		/// <param name="pp">このライブラリを一意に識別するための情報</param>
		/// <returns>リターンコード</returns>
		public unsafe ulong RdOpen(string projectName, int option, ref IntPtr pp)
		{
			_Rdbh* rdbh = null;
			uint ret;
			// The project name is pinned only for the duration of the native call, so the native
			// side must not keep this pointer after RdOpen returns.
			fixed (char* name = projectName)
			{
				ret = NativeMethods.RdOpen(name, option, &rdbh);
			}
			if (ret != 0)
			{
				// On a native failure the returned code comes from BkCommon.ToErrorCode rather
				// than the raw native result, and pp is left untouched.
				return BkCommon.ToErrorCode("RdOpen", GetType().Name, Constants.PackageNumber, true);
			}
			pp = (IntPtr)rdbh;
			return 0;
		}

		/// <summary>
		/// ユーザがこのライブラリを使用する不要がなくなったとき,アクセス情報を抹消する.
		/// </summary>
		/// <param name="pp">ppの情報</param>
		/// <returns>リターンコード</returns>
		public unsafe ulong RdClose(IntPtr pp)
		{
			// A zero pointer is refused with a logged ArgumentException before any native call is
			// made.
			if (IntPtr.Zero == pp)
			{
				throw LogError(new ArgumentException(Resource.ArgumentException_ErrorRdbhPointer), RDBHErrorCode.RdbhErrReqPara, GetType().Name + ".RdClose");
			}
			if (NativeMethods.RdClose((_Rdbh*)pp.ToPointer()) != 0)
			{
				return BkCommon.ToErrorCode("RdClose", GetType().Name, Constants.PackageNumber, true);
			}
			return 0;
		}

		/// <summary>
		/// 例外をログに記録し、その例外を返す。
		/// </summary>
		/// <param name="ex">例外</param>
		/// <param name="code">エラーコード</param>
		/// <param name="function">関数名</param>
		/// <returns>ex</returns>
		internal static unsafe T LogError<T>(T ex, ulong code, string function) where T : Exception
		{
			// Both strings are copied into unmanaged ANSI buffers, and the finally block frees
			// them even if LogMessage throws.
			IntPtr pFunction = Marshal.StringToHGlobalAnsi(function);
			IntPtr pMessage = Marshal.StringToHGlobalAnsi(ex.Message);
			try
			{
				Logger.GetInstance().LogMessage(LogType.Error, code, (sbyte*)pFunction.ToPointer(), (sbyte*)pMessage.ToPointer());
			}
			finally
			{
				Marshal.FreeHGlobal(pFunction);
				Marshal.FreeHGlobal(pMessage);
			}
			return ex;
		}

		/// <summary>
		/// ネイティブの固定長テキスト領域を文字列として読む。
		/// </summary>
		/// <param name="text">テキスト領域</param>
		/// <param name="size">領域のバイト数</param>
		/// <returns>文字列</returns>
		internal static unsafe string ToText(byte* text, int size)
		{
			// Exactly size bytes are copied into a managed array before conversion, so the native
			// area may be released as soon as this returns.
			return DataMarshal.ByteArrayToString(new ReadOnlySpan<byte>(text, size).ToArray());
		}

		/// <summary>
		/// 応答領域のレコード (Marshal.SizeOf&lt;T&gt;() バイトずつ) を構造体の配列として読み出す。
		/// </summary>
		/// <param name="ptr">応答領域</param>
		/// <param name="count">件数</param>
		/// <returns>構造体の配列</returns>
		internal static unsafe T[] ToStructures<T>(void* ptr, int count)
		{
			T[] result = new T[count];
			// Records are read at a stride of the marshalled size of T. With count 3 and a size of
			// 16, they are taken from byte offsets 0, 16 and 32; a count of 0 yields an empty
			// array without reading ptr.
			int size = Marshal.SizeOf<T>();
			for (int i = 0; i < count; i++)
			{
				result[i] = Marshal.PtrToStructure<T>((IntPtr)((byte*)ptr + i * size));
			}
			return result;
		}

		private unsafe void CloseRdbh()
		{
			// The native close result is ignored here, and the pointer is cleared so a later
			// Dispose or the finalizer does not close the session twice.
			if (IntPtr.Zero != rdbhPointer)
			{
				NativeMethods.RdClose((_Rdbh*)rdbhPointer.ToPointer());
				rdbhPointer = IntPtr.Zero;
			}
		}
		/// <summary>
		/// Both paths close the session, but only an explicit Dispose marks the object disposed.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				CloseRdbh();
				disposed = true;
			}
			else
			{
				CloseRdbh();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Rd asynchronous service wrapper class
	/// </summary>
	public partial class RdbhAsynchronous : IRdbhAsynchronous
	{
		private bool disposed;
		/// <summary>
		/// Owns the session; disposing this object disposes it and closes the native session.
		/// </summary>
		private RdbhCommon Common;
		/// <summary>
		/// unmanage Ans image
		/// </summary>
		private unsafe _RdReadAns* unmanageAnsImage;

		/// <summary>
		/// user communication return structure
		/// </summary>
		private RdReadAns[] userReadAns;

		/// <summary>
		/// The parameter check runs before any session exists, so a null hEvent opens nothing.
		/// Reading Common.RdbhPointer opens the session immediately and throws if the open fails.
		/// </summary>
		public unsafe RdbhAsynchronous(string projectName, int option, EventWaitHandle hEvent)
		{
			//Throw exceptions if the parameters are invalid
			if (hEvent == null)
			{
				ArgumentNullException ms = new ArgumentNullException("hEvent");
				// The function name and message go to the native logger as ANSI strings in
				// unmanaged memory; each buffer is freed right after LogMessage returns, before the
				// exception is thrown.
				IntPtr funcNamePointer = Marshal.StringToHGlobalAnsi(GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
				IntPtr msPointer = Marshal.StringToHGlobalAnsi(ms.Message);
				Logger.GetInstance().LogMessage(LogType.Error, RDBHErrorCode.RdbhErrReqPara, (sbyte*)funcNamePointer.ToPointer(), (sbyte*)msPointer.ToPointer());
				Marshal.FreeHGlobal(funcNamePointer);
				Marshal.FreeHGlobal(msPointer);
				throw ms;
			}

			Common = new RdbhCommon(projectName, option);
			IntPtr rdbhPointer = Common.RdbhPointer;
			//Gets the event handle for asynchronous communication from the rdbh structure
			IntPtr h = (IntPtr)NativeMethods.RdGetEventHandle((_Rdbh*)rdbhPointer.ToPointer());
			// A zero event handle from the session is logged with the request-parameter code and
			// raised as an InvalidOperationException.
			if (IntPtr.Zero == h)
			{
				InvalidOperationException ex = new InvalidOperationException("RdbhAsynchronous");
				//Write Log
				IntPtr funcNamePointer = Marshal.StringToHGlobalAnsi(GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
				IntPtr exPointer = Marshal.StringToHGlobalAnsi(ex.Message);
				Logger.GetInstance().LogMessage(LogType.Error, RDBHErrorCode.RdbhErrReqPara, (sbyte*)funcNamePointer.ToPointer(), (sbyte*)exPointer.ToPointer());
				Marshal.FreeHGlobal(funcNamePointer);
				Marshal.FreeHGlobal(exPointer);
				throw ex;
			}

			//Covert the memory address to be a safety handle.
			Microsoft.Win32.SafeHandles.SafeWaitHandle shWaitHandle = new Microsoft.Win32.SafeHandles.SafeWaitHandle(h, true);
			// The SafeWaitHandle is created with ownsHandle true, so the native event handle is
			// closed when the caller's wait handle releases it, and waits on hEvent observe the
			// session's event.
			hEvent.SafeWaitHandle = shWaitHandle;
		}

		/// <summary>
		/// Builds an instance with default settings and no bound event; the session opens only if
		/// RdbhPointer is later read.
		/// </summary>
		public RdbhAsynchronous()
		{
			Common = new RdbhCommon();
		}

		~RdbhAsynchronous()
		{
			Dispose(false);
		}

		/// <summary>
		/// Frees the native answer image if one is held and nulls it, so repeated calls do nothing.
		/// </summary>
		private unsafe void FreeReadParame()
		{
			//Release user return structure
			if (unmanageAnsImage != null)
			{
				Module1.delete(unmanageAnsImage, sizeof(_RdReadAns));
				unmanageAnsImage = null;
			}
		}

		/// <summary>
		/// The answer image is freed before the session is closed; Common is null-checked because
		/// an exception in the main constructor can leave it unset when the finalizer runs.
		/// </summary>
		private void FreeResources()
		{
			FreeReadParame();
			if (Common != null)
				Common.Dispose();
		}

		/// <summary>
		/// Both paths release the same resources; only an explicit Dispose sets the disposed flag.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				FreeResources();
				disposed = true;
			}
			else
			{
				FreeResources();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// A 16-bit signed value paired with a 32-bit status. The two filler bytes place status at byte
	/// offset 4, for 8 bytes in all.
	/// </summary>
	public struct I16Status
	{
		short value;
		byte dummy1_1;
		byte dummy1_2;
		uint status;

		public short Value
		{
			get
			{
				return value ;
			}
			set
			{
				this.value = value;
			}
		}

		public uint Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}
		public override int GetHashCode()
		{
			// The hash XORs status and value and ignores the filler bytes; equality goes through
			// Equals via the operators below.
			return status.GetHashCode() ^ value.GetHashCode() ;
		}
		public static bool operator == (I16Status arg1 , I16Status arg2)
		{
			return arg1.Equals(arg2);
		}
		public static bool operator != (I16Status arg1 , I16Status arg2)
		{
			return !arg1.Equals(arg2);
		}
	}

	/// <summary>
	/// Unsigned counterpart of I16Status with the same layout: value, two filler bytes, then status
	/// at offset 4.
	/// </summary>
	public struct U16Status
	{
		ushort value;
		byte dummy1_1;
		byte dummy1_2;
		uint status;

		public ushort Value
		{
			get
			{
				return value ;
			}
			set
			{
				this.value = value;
			}
		}

		public uint Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}

		public override int GetHashCode()
		{
			return status.GetHashCode() ^ value.GetHashCode() ;
		}
		public static bool operator == (U16Status arg1 , U16Status arg2)
		{
			return arg1.Equals(arg2);
		}
		public static bool operator != (U16Status arg1 , U16Status arg2)
		{
			return !arg1.Equals(arg2);
		}
	}

	/// <summary>
	/// A 32-bit signed value followed by status at offset 4 needs no filler, for 8 bytes in all.
	/// </summary>
	public struct I32Status
	{
		int value;
		uint status;

		public int Value
		{
			get
			{
				return value ;
			}
			set
			{
				this.value = value;
			}
		}

		public uint Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}
		public override int GetHashCode()
		{
			return status.GetHashCode() ^ value.GetHashCode() ;
		}
		public static bool operator == (I32Status arg1 , I32Status arg2)
		{
			return arg1.Equals(arg2);
		}
		public static bool operator != (I32Status arg1 , I32Status arg2)
		{
			return !arg1.Equals(arg2);
		}
	}

	/// <summary>
	/// Unsigned 32-bit value and status. Because uint hashes to its own value, value 5 with status
	/// 3 hashes to 5 XOR 3 = 6, and equal value and status hash to 0.
	/// </summary>
	public struct U32Status
	{
		uint value;
		uint status;

		public uint Value
		{
			get
			{
				return value ;
			}
			set
			{
				this.value = value;
			}
		}

		public uint Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}
		public override int GetHashCode()
		{
			return status.GetHashCode() ^ value.GetHashCode() ;
		}
		public static bool operator == (U32Status arg1 , U32Status arg2)
		{
			return arg1.Equals(arg2);
		}
		public static bool operator != (U32Status arg1 , U32Status arg2)
		{
			return !arg1.Equals(arg2);
		}
	}

	/// <summary>
	/// Single-precision value followed by a 32-bit status, 8 bytes with no filler.
	/// </summary>
	public struct F32Status
	{
		float value;
		uint status;

		public float Value
		{
			get
			{
				return value ;
			}
			set
			{
				this.value = value;
			}
		}

		public uint Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}
		public override int GetHashCode()
		{
			return status.GetHashCode() ^ value.GetHashCode() ;
		}
		public static bool operator == (F32Status arg1 , F32Status arg2)
		{
			return arg1.Equals(arg2);
		}
		public static bool operator != (F32Status arg1 , F32Status arg2)
		{
			return !arg1.Equals(arg2);
		}
	}

	/// <summary>
	/// Double value followed by status; the four trailing filler bytes bring the record to 16
	/// bytes, a multiple of the double's 8-byte alignment.
	/// </summary>
	public struct F64Status
	{
		double value;
		uint status;
		byte dummy1_1;
		byte dummy1_2;
		byte dummy1_3;
		byte dummy1_4;

		public double Value
		{
			get
			{
				return value ;
			}
			set
			{
				this.value = value;
			}
		}

		public uint Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}
		public override int GetHashCode()
		{
			return status.GetHashCode() ^ value.GetHashCode() ;
		}
		public static bool operator == (F64Status arg1 , F64Status arg2)
		{
			return arg1.Equals(arg2);
		}
		public static bool operator != (F64Status arg1 , F64Status arg2)
		{
			return !arg1.Equals(arg2);
		}
	}

	/// <summary>
	/// Single-precision value and status followed by the high and low scale bounds, four 4-byte
	/// fields making 16 bytes; the hash XORs all four.
	/// </summary>
	public struct F32SRStatus
	{
		float value;
		uint status;
		float scaleHi;
		float scaleLow;

		public float Value
		{
			get
			{
				return value ;
			}
			set
			{
				this.value = value;
			}
		}

		public uint Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}

		public float ScaleHi
		{
			get
			{
				return scaleHi ;
			}
			set
			{
				scaleHi = value;
			}
		}

		public float ScaleLow
		{
			get
			{
				return scaleLow;
			}
			set
			{
				scaleLow = value;
			}
		}

		public override int GetHashCode()
		{
			return status.GetHashCode() ^ scaleHi.GetHashCode() ^ scaleLow.GetHashCode() ^ value.GetHashCode() ;
		}
		public static bool operator == (F32SRStatus arg1 , F32SRStatus arg2)
		{
			return arg1.Equals(arg2);
		}
		public static bool operator != (F32SRStatus arg1 , F32SRStatus arg2)
		{
			return !arg1.Equals(arg2);
		}
	}

	/// <summary>
	/// Two 16-bit fields, count and time stamp, fill the first 4 bytes so status sits at offset 4
	/// without filler.
	/// </summary>
	public struct CounterSet
	{
		ushort count;
		ushort timeStamp;
		uint status;

		public ushort Count
		{
			get
			{
				return count ;
			}
			set
			{
				count = value;
			}
		}

		public ushort TimeStamp
		{
			get
			{
				return timeStamp;
			}
			set
			{
				timeStamp = value;
			}
		}

		public uint Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}

		public override int GetHashCode()
		{
			return status.GetHashCode() ^ timeStamp.GetHashCode() ^ count.GetHashCode() ;
		}
		public static bool operator == (CounterSet arg1 , CounterSet arg2)
		{
			return arg1.Equals(arg2);
		}
		public static bool operator != (CounterSet arg1 , CounterSet arg2)
		{
			return !arg1.Equals(arg2);
		}
	}
}
