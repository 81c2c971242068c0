/*
 * An 8-byte opaque native exception pointer whose copy and destruction are forwarded to Module1
 * helpers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    [NativeCppClassAttribute]
    [StructLayout(LayoutKind.Sequential, Size=8)]
    internal unsafe struct exception_ptr
    {
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void CopyNative(exception_ptr* _Ptr, exception_ptr* _Right)
        {
            Module1.__ExceptionPtrCopy(_Ptr, _Right);
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public static void DestroyNative(exception_ptr* _Ptr)
        {
            Module1.__ExceptionPtrDestroy(_Ptr);
        }
    }
}
