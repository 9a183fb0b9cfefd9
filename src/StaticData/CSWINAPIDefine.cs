/*
 * Declares structs whose field order and fixed-size inline arrays mirror Windows HID and SetupAPI
 * structures, so they can be marshalled to and from native code; each ByValArray SizeConst sets
 * how many elements are laid out in place rather than as a reference.
 */
using System;
using System.Runtime.InteropServices;
using MELNOZO.StaticData;

namespace MELNOZO.StaticData
{
    public struct GUID
    {
        /// <summary>
        /// The four arrays hold 4, 2, 2 and 8 bytes, 16 in total, the size of a GUID.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]public byte[] Data1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]public byte[] Data2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]public byte[] Data3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]public byte[] Data4;
    }

    public struct HIDD_ATTRIBUTES
    {
        public int Size;
        public UInt16 VendorID;
        public UInt16 ProductID;
        public UInt16 VersionNumber;
    }

    public struct HIDP_CAPS
    {
        public Int16 Usage;
        public Int16 UsagePage;
        public Int16 InputReportByteLength;
        public Int16 OutputReportByteLength;
        public Int16 FeatureReportByteLength;
        /// <summary>
        /// Sixteen Int16 values, 32 bytes, sit inline here; a different SizeConst would shift every
        /// later field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]public Int16[] Reserved;
        public Int16 NumberLinkCollectionNodes;
        public Int16 NumberInputButtonCaps;
        public Int16 NumberInputValueCaps;
        public Int16 NumberInputDataIndices;
        public Int16 NumberOutputButtonCaps;
        public Int16 NumberOutputValueCaps;
        public Int16 NumberOutputDataIndices;
        public Int16 NumberFeatureButtonCaps;
        public Int16 NumberFeatureValueCaps;
        public Int16 NumberFeatureDataIndices;
    }

    public struct SP_DEVICE_INTERFACE_DETAIL_DATA
    {
        public Int32 cbSize;
        /// <summary>
        /// An inline buffer that holds at most 255 bytes of the path.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]public Byte[] DevicePath;
    }

    public struct SP_INTERFACE_DEVICE_DATA
    {
        public Int32 cbSize;
        public GUID InterfaceClassGuid;
        public Int32 Flags;
        public Int32 Reserved;
    }
}
