/*
 * Declares P/Invoke bindings to the native hidapi library, all using the C calling convention, so
 * C# code can drive HID devices through one static class. The usual order is to initialise the
 * library, enumerate devices into a native linked list of hid_device_info entries, copy out what
 * is needed and then free that list. A device is then opened by vendor/product ID or by path,
 * which yields a handle. That handle is passed to every read, write, feature-report and string
 * call, and is closed before the library is shut down.
 */
using System;
using System.Runtime.InteropServices;

namespace IxreRen
{
    /// <summary>
    /// HIDAPI wrapper for C# from the C library's source at:
    /// http://www.signal11.us/oss/hidapi/
    /// </summary>

    public sealed class HIDAPI
    {
        /// <summary>
        /// Mirrors the native device-info record field for field, relying on the default sequential
        /// layout of a struct. It is read from an enumeration pointer with Marshal.PtrToStructure.
        /// </summary>
        public struct hid_device_info
        {
            /// <summary>
            /// The native path is a narrow char string, while the serial, manufacturer and product
            /// fields below are wide strings.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string path;
            public ushort vendor_id;
            public ushort product_id;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string serial_number;
            public ushort release_number;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string manufacturer_string;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string product_string;
            public ushort usage_page;
            public ushort usage;
            public int interface_number;
            /// <summary>
            /// Points to the next entry in the native list, or is zero at the end. The entries stay
            /// valid only until hidFreeEnumeration is called.
            /// </summary>
            public IntPtr next;
        }
        /// <summary>
        /// The private constructor blocks instances, since the class only groups static externs.
        /// </summary>
        private HIDAPI() { }
        [DllImport("hidapi.dll", EntryPoint = "hid_init", CallingConvention = CallingConvention.Cdecl)]
        public static extern int hidInit();
        [DllImport("hidapi.dll", EntryPoint = "hid_exit", CallingConvention = CallingConvention.Cdecl)]
        public static extern int hidExit();
        /// <summary>
        /// Passing zero for both IDs matches every device. The returned list must be released with
        /// hidFreeEnumeration, and zero means no match.
        /// </summary>
        [DllImport("hidapi.dll", EntryPoint = "hid_enumerate", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr hidEnumerate(ushort vendorId, ushort productId);
        [DllImport("hidapi.dll", EntryPoint = "hid_free_enumeration", CallingConvention = CallingConvention.Cdecl)]
        public static extern void hidFreeEnumeration([In] IntPtr devs);
        /// <summary>
        /// A null serial number opens the first device with these IDs. CharSet.Auto marshals the
        /// string as UTF-16 on Windows, which fits the wide-character parameter.
        /// </summary>
        [DllImport("hidapi.dll", EntryPoint = "hid_open", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern IntPtr hidOpen(ushort vendorId, ushort productId, string serialNumber);
        /// <summary>
        /// The explicit LPStr overrides CharSet.Auto, because the native path is a narrow string
        /// such as the path field of hid_device_info.
        /// </summary>
        [DllImport("hidapi.dll", EntryPoint = "hid_open_path", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern IntPtr hidOpenPath([MarshalAs(UnmanagedType.LPStr)] string path);
        /// <summary>
        /// Pass the first element of a byte array by ref so the native side sees the whole buffer.
        /// Byte zero holds the report ID, and the return is the byte count or -1 on error.
        /// </summary>
        [DllImport("hidapi.dll", EntryPoint = "hid_write", CallingConvention = CallingConvention.Cdecl)]
        public static extern int hidWrite(IntPtr device, ref byte data, int length);
        /// <summary>
        /// A timeout of -1 blocks. A return of 0 means no report arrived in time.
        /// </summary>
        [DllImport("hidapi.dll", EntryPoint = "hid_read_timeout", CallingConvention = CallingConvention.Cdecl)]
        public static extern int hidReadTimeout(IntPtr device, ref byte data, int length, int milliseconds);
        [DllImport("hidapi.dll", EntryPoint = "hid_read", CallingConvention = CallingConvention.Cdecl)]
        public static extern int hidRead(IntPtr device, ref byte data, int length);
        [DllImport("hidapi.dll", EntryPoint = "hid_set_nonblocking", CallingConvention = CallingConvention.Cdecl)]
        public static extern int hidSetNonblocking(IntPtr device, int nonBlock);
        [DllImport("hidapi.dll", EntryPoint = "hid_send_feature_report", CallingConvention = CallingConvention.Cdecl)]
        public static extern int hidSendFeatureReport(IntPtr device, ref byte data, int length);
        /// <summary>
        /// The array is marshaled in both directions, so the report the device returns is copied
        /// back into it. Its first byte selects the report ID.
        /// </summary>
        [DllImport("hidapi.dll", EntryPoint = "hid_get_feature_report", CallingConvention = CallingConvention.Cdecl)]
        public static extern int hidGetFeatureReport(IntPtr device, [In, Out] byte[] data, int length);
        [DllImport("hidapi.dll", EntryPoint = "hid_close", CallingConvention = CallingConvention.Cdecl)]
        public static extern void hidClose(IntPtr device);
        /// <summary>
        /// The native side writes wide characters, and maxLen counts characters rather than bytes.
        /// So the byte buffer needs two bytes for each character on Windows.
        /// </summary>
        [DllImport("hidapi.dll", EntryPoint = "hid_get_manufacturer_string", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern int hidGetManufacturerString(IntPtr device, ref byte m, int maxLen);
        [DllImport("hidapi.dll", EntryPoint = "hid_get_product_string", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern int hidGetProductString(IntPtr device, ref byte p, int maxLen);
        [DllImport("hidapi.dll", EntryPoint = "hid_get_serial_number_string", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern int hidGetSerialNumberString(IntPtr device, ref byte s, int maxLen);
        /// <summary>
        /// The library writes the text into str, which needs a capacity of maxLen.
        /// </summary>
        [DllImport("hidapi.dll", EntryPoint = "hid_get_indexed_string", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern int hidGetIndexedString(IntPtr device, int stringIndex, [Out] System.Text.StringBuilder str, int maxLen);
        /// <summary>
        /// The text belongs to the library: read it with Marshal.PtrToStringAuto and never free it.
        /// </summary>
        [DllImport("hidapi.dll", EntryPoint = "hid_error", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern IntPtr hidError(IntPtr device);
    }
}
