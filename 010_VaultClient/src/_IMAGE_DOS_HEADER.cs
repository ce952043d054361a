using System.Runtime.InteropServices;

/// <summary>
/// The fields add up to exactly 64 bytes: 14 ushorts (28), 4 reserved (8), OEM pair (4), 10
/// reserved (20) and e_lfanew (4). That puts e_lfanew at offset 60.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8, Size = 64)]
internal struct _IMAGE_DOS_HEADER      // DOS .EXE header
{
    public ushort e_magic;                     // Magic number
    public ushort e_cblp;                      // Bytes on last page of file
    public ushort e_cp;                        // Pages in file
    public ushort e_crlc;                      // Relocations
    public ushort e_cparhdr;                   // Size of header in paragraphs
    public ushort e_minalloc;                  // Minimum extra paragraphs needed
    public ushort e_maxalloc;                  // Maximum extra paragraphs needed
    public ushort e_ss;                        // Initial (relative) SS value
    public ushort e_sp;                        // Initial SP value
    public ushort e_csum;                      // Checksum
    public ushort e_ip;                        // Initial IP value
    public ushort e_cs;                        // Initial (relative) CS value
    public ushort e_lfarlc;                    // File address of relocation table
    public ushort e_ovno;                      // Overlay number
    /// <summary>
    /// ByValArray keeps these words inline; a plain array field would be marshalled as a pointer
    /// and shift the layout.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public ushort[] e_res;                     // Reserved words
    public ushort e_oemid;                     // OEM identifier (for e_oeminfo)
    public ushort e_oeminfo;                   // OEM information; e_oemid specific
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
    public ushort[] e_res2;                    // Reserved words
    public int e_lfanew;                       // File address of new exe header
}
