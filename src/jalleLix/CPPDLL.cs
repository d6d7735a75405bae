using System.Runtime.InteropServices;
using System.Windows.Forms;
using DSkin.Forms;

namespace jalleLix
{
    /// <summary>
    /// P/Invoke entry points into the native wxsaverDLL; it must be found on the DLL search path at
    /// first call, or DllNotFoundException is thrown.
    /// </summary>
    public class CPPDLL
    {

        [DllImport("wxsaverDLL", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Add")]

        public static extern int Add(int x, int y);
        /// <summary>
        /// No calling convention is given, so these use the platform default, StdCall on x86,
        /// unlike Add and the Cdecl entry points.
        /// </summary>
        [DllImport("wxsaverDLL", EntryPoint = "Sub")]
        public static extern int Sub(int x, int y);

        [DllImport("wxsaverDLL", EntryPoint = "Multiply")]
        public static extern int Multiply(int x, int y);

        [DllImport("wxsaverDLL", EntryPoint = "Divide")]
        public static extern int Divide(int x, int y);


        /// <summary>
        /// The native code fills the caller's array in place, so the array must be allocated big
        /// enough beforehand.
        /// </summary>
        [DllImport("wxsaverDLL", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetKey")]
        public static extern void GetKey(byte[] arr);



        /// <summary>
        /// The array is decrypted in place and holds the result after the call.
        /// </summary>
        [DllImport("wxsaverDLL", CallingConvention = CallingConvention.Cdecl, EntryPoint = "TextDecrypt")]
        public static extern void TextDecrypt(byte[] arr);




    }


}
