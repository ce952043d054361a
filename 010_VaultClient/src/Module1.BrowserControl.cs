/*
 * Low-level helpers and OLE control entry points, written directly against the raw memory layouts
 * of native structures with 32-bit pointers. The UTF-16 string scanners advance with CharNextW.
 * The small-buffer helpers keep short buffers inline just after a pointer field and move to malloc
 * past a threshold. The key/value map grows two parallel pointer arrays. Most interface entry
 * points receive a pointer to one interface slot inside a CBrowser object and subtract that slot's
 * fixed offset to reach the object. From there they read the flag word at offset 72 or forward to
 * the CComControlBase part at offset 4. The last group copies native date, wide-string and
 * file-record structures into managed objects.
 */
using System;
using System.Runtime.InteropServices;

internal static partial class Module1
{
    /// <summary>
    /// Returns a pointer to the first UTF-16 unit equal to ch, or null when the text is null or has
    /// no match. Searching for '\0' also returns null, because the loop stops at the terminator
    /// before comparing it.
    /// </summary>
    internal static unsafe char* FindChar(char* lpsz, [MarshalAs(UnmanagedType.U2)] char ch)
    {
        ushort* ptr = (ushort*)lpsz;
        if (ptr == null)
            return null;

        while (*ptr != 0)
        {
            if ((ushort)ch == *ptr)
                return (char*)ptr;
            ptr = (ushort*)CharNextW((char*)ptr);
        }
        return null;
    }

    /// <summary>
    /// Returns 1 only for space, newline, tab and carriage return; every other character, including
    /// vertical tab and form feed, gives 0. regParser is not read.
    /// </summary>
    internal static unsafe int IsSpace(ATL.CRegParser* regParser, [MarshalAs(UnmanagedType.U2)] char ch)
    {
        switch (ch)
        {
            default:
                return 0;

            case ' ':   // 0x20
            case '\n':  // 0x0A
            case '\t':  // 0x09
            case '\r':  // 0x0D
                return 1;
        }
    }

    /// <summary>
    /// Zeroes the first three 32-bit fields (12 bytes) of the vector and hands back the same
    /// pointer, so it can be used in a constructor-style expression.
    /// </summary>
    internal static unsafe ATL.CExpansionVector* ConstructExpansionVector(ATL.CExpansionVector* this_ptr)
    {
        *(int*)this_ptr = 0;
        *(int*)((byte*)this_ptr + 4) = 0;
        *(int*)((byte*)this_ptr + 8) = 0;
        return this_ptr;
    }

    /// <summary>
    /// Finds the extension of the last path component: a '.' is remembered, and a later backslash
    /// forgets it. For "a.b.c" it returns ".c"; for "dir.v\file" it returns a pointer to the
    /// terminator (an empty string), not null.
    /// </summary>
    internal static unsafe char* FindExtension(char* psz)
    {
        if (psz == null)
            return null;

        ushort* ptr = (ushort*)psz;
        ushort* result = null;

        while (*ptr != 0)
        {
            // Only backslash resets the match, so a dot before a forward slash still counts as the
            // extension.
            if (*ptr == '.')
                result = ptr;
            else if (*ptr == '\\')
                result = null;

            ptr = (ushort*)CharNextW((char*)ptr);
        }

        // With no extension, the pointer to the terminating zero is returned, so callers always
        // get a valid string unless psz was null.
        return result != null ? (char*)result : (char*)ptr;
    }

    /// <summary>
    /// Returns the character index where the file name starts, just after the last '\', '/' or ':'.
    /// For "C:\a\b.txt" the separator at index 4 puts the start at index 5. A path with no
    /// separator, or a null path, gives 0.
    /// </summary>
    internal static unsafe uint GetFileNameIndex(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0U;

        ushort* basePtr = (ushort*)lpszPathName;
        ushort* start = (ushort*)lpszPathName;
        ushort* current = (ushort*)lpszPathName;

        while (*current != 0)
        {
            ushort ch = *current;
            start = (ushort*)CharNextW((char*)current);
            // basePtr is set to the position after the separator, so a path ending in a separator
            // yields the index of the terminator.
            if (ch == '\\' || ch == '/' || ch == ':')
                basePtr = start;

            current = start;
        }

        // The byte distance is halved because each UTF-16 unit is 2 bytes: a 10-byte difference
        // becomes index 5.
        return (uint)((nint)basePtr - (nint)lpszPathName) >> 1;
    }

    /// <summary>
    /// This and the next five accessors each test one bit (1, 2, 4, 8, 16, 32) of the flag word at
    /// offset 172. They return the masked value rather than 1; for example, box returns 8 when its
    /// bit is set.
    /// </summary>
    internal static unsafe int bou(CWinApp* this_ptr)
    {
        return *(int*)((byte*)this_ptr + 172) & 1;
    }

    internal static unsafe int bov(CWinApp* this_ptr)
    {
        return *(int*)((byte*)this_ptr + 172) & 2;
    }

    internal static unsafe int bow(CWinApp* this_ptr)
    {
        return *(int*)((byte*)this_ptr + 172) & 4;
    }

    internal static unsafe int box(CWinApp* this_ptr)
    {
        return *(int*)((byte*)this_ptr + 172) & 8;
    }

    internal static unsafe int boy(CWinApp* this_ptr)
    {
        return *(int*)((byte*)this_ptr + 172) & 16;
    }

    internal static unsafe int boz(CWinApp* this_ptr)
    {
        return *(int*)((byte*)this_ptr + 172) & 32;
    }

    /// <summary>
    /// Fixed answers that ignore the object: zero, a null pointer and 5000.
    /// </summary>
    internal static unsafe uint bpa(CWinApp* this_ptr) => 0;

    internal static unsafe void* bpb(CWinApp* this_ptr) => null;

    internal static unsafe uint bpc(CWinApp* this_ptr) => 5000;

    /// <summary>
    /// Writes a 13-byte x86 stdcall thunk that replaces the first stack argument with pThis and
    /// jumps to proc. The thunk memory comes from cru on first use. Returns 0 when that allocation
    /// fails and 1 otherwise.
    /// </summary>
    internal static unsafe int InitThunk(ATL.CDynamicStdCallThunk* this_ptr, uint proc, void* pThis)
    {
        if (*(void**)this_ptr == null)
        {
            // The thunk pointer is stored before the null check, so a failed allocation leaves the
            // field null and a later call tries again.
            void* newthunk = cru();
            *(void**)this_ptr = newthunk;
            if (newthunk == null)
                return 0;
        }

        // Layout: C7 44 24 04 then the 4-byte pThis (mov [esp+4], imm32), then E9 and a rel32
        // offset measured from the end of the 13 bytes. For example, a thunk at 0x1000 and proc at
        // 0x2000 give 0x2000 - 0x1000 - 13 = 0xFF3.
        ATL._stdcallthunk* thunk = *(ATL._stdcallthunk**)this_ptr;

        // mov dword ptr [esp+4], pThis
        *(int*)thunk = 0x042444C7;
        *(void**)((byte*)thunk + 4) = pThis;
        // jmp rel32
        *((byte*)thunk + 8) = 0xE9;
        *(int*)((byte*)thunk + 9) = (int)proc - (int)thunk - 13;

        // The instruction cache is flushed after patching so the processor does not run stale
        // bytes from that address.
        FlushInstructionCache(GetCurrentProcess(), thunk, 13u);
        return 1;
    }

    internal static unsafe void bpf(ATL.CComObjectRootBase* this_ptr) {}

    internal static unsafe ATL._ATL_CATMAP_ENTRY* GetCategoryMap() => null;

    internal static unsafe void bph(ATL.bg* this_ptr) {}

    /// <summary>
    /// Converts HIMETRIC units (0.01 mm, 2540 per inch) to screen pixels using the screen DPI on
    /// each axis. At 96 DPI, 2540 HIMETRIC becomes MulDiv(96, 2540, 2540) = 96 pixels. MulDiv
    /// rounds the result.
    /// </summary>
    internal static unsafe void HiMetricToPixel(tagSIZE* lpSizeInHiMetric, tagSIZE* lpSizeInPix)
    {
        // A null argument raises E_POINTER through ThrowHResult rather than returning it.
        if (lpSizeInHiMetric == null)
            ThrowHResult(-2147467261);

        if (lpSizeInPix == null)
            ThrowHResult(-2147467261);

        // The DC for the whole screen is released right after reading LOGPIXELSX (88) and
        // LOGPIXELSY (90), so only the two DPI values outlive it.
        HDC__* hdc = GetDC(null);
        int horzDpi = GetDeviceCaps(hdc, 88);
        int vertDpi = GetDeviceCaps(hdc, 90);
        ReleaseDC(null, hdc);

        *(int*)lpSizeInPix = MulDiv(horzDpi, *(int*)lpSizeInHiMetric, 2540);
        *(int*)((byte*)lpSizeInPix + 4) = MulDiv(vertDpi, *(int*)((byte*)lpSizeInHiMetric + 4), 2540);
    }

    /// <summary>
    /// Within the floating-point exception mask bits (0x8001F), only the invalid-operation bit 0x10
    /// stays set. Invalid operations are masked and the other exceptions in that group are
    /// unmasked.
    /// </summary>
    internal static void FixFPU()
    {
        _controlfp(0x0008001Fu, 0x00000010u);
    }

    internal static unsafe void DestroyKeyValueMap(ATL.ck* this_ptr) => RemoveAllKeyValues(this_ptr);

    /// <summary>
    /// Appends one key/value pair. The arrays at offsets 0 and 4 are grown by one 4-byte slot each,
    /// and the count is at offset 8. Only the pointers are stored, so the strings remain owned by
    /// the caller. Returns 0 on allocation failure and 1 on success.
    /// </summary>
    internal static unsafe int AddKeyValue(ATL.ck* this_ptr, char** key, char** val)
    {
        int* count = (int*)((byte*)this_ptr + 8);
        char*** strings = (char***)this_ptr;
        char*** values = (char***)((byte*)this_ptr + 4);

        // _recalloc keeps the existing entries and zero-fills the new slot. The array pointer is
        // replaced only when the call succeeds, so on failure the old array stays valid.
        char** newStrings = (char**)_recalloc(*strings, (uint)(*count + 1), 4u);
        if (newStrings == null)
            return 0;

        *strings = newStrings;

        // If this second growth fails, the key array has already grown but the count is unchanged,
        // so the extra slot is simply not counted.
        char** newValues = (char**)_recalloc(*values, (uint)(*count + 1), 4u);
        if (newValues == null)
            return 0;

        *values = newValues;

        // The new pair goes at the old count, so with 2 pairs it lands in slot 2 and the count
        // then becomes 3.
        int index = *count;
        char** ptr = *strings + index;
        bool exceptionSafe = false;

        try
        {
            if (ptr != null)
                *ptr = *key;
            exceptionSafe = true;
        }
        finally
        {
            if (!exceptionSafe)
                PlacementDelete(ptr, *strings + index);
        }

        char** ptr2 = *values + index;
        exceptionSafe = false;

        try
        {
            if (ptr2 != null)
                *ptr2 = *val;
            exceptionSafe = true;
        }
        finally
        {
            if (!exceptionSafe)
                PlacementDelete(ptr2, *values + index);
        }

        *count += 1;
        return 1;
    }

    /// <summary>
    /// Frees only the two pointer arrays, not the strings they point to, and nulls both fields so a
    /// repeated call does nothing. Resetting the count to 0 keeps AddKeyValue's next index at slot
    /// 0.
    /// </summary>
    internal static unsafe void RemoveAllKeyValues(ATL.ck* this_ptr)
    {
        void** strings = (void**)this_ptr;
        if (*strings != null)
        {
            free(*strings);
            *strings = null;
        }

        void** values = (void**)((byte*)this_ptr + 4);
        if (*values != null)
        {
            free(*values);
            *values = null;
        }

        *(int*)((byte*)this_ptr + 8) = 0;
    }

    /// <summary>
    /// The string pointer is handed to cqm and then cleared, so the holder no longer refers to it.
    /// </summary>
    internal static unsafe void FreeHeldString(ATL.cm* this_ptr)
    {
        cqm(*(char**)this_ptr);
        *(int*)this_ptr = 0;
    }

    /// <summary>
    /// The buffer pointer equals the inline area at offset 4 when no heap block was taken, and only
    /// a heap block is released.
    /// </summary>
    internal static unsafe void FreeWideBuffer(ATL.cn* this_ptr)
    {
        if (*(void**)this_ptr != (void*)((byte*)this_ptr + 4))
            FreeWideBufferHeap(this_ptr);
    }

    /// <summary>
    /// The element count is doubled with an overflow check to get a byte size for UTF-16. Up to
    /// 1024 bytes (512 characters) use the inline area; beyond that the memory comes from malloc.
    /// For example, 400 elements need 800 bytes and stay inline, while 600 need 1200 and go to the
    /// heap.
    /// </summary>
    internal static unsafe char* AllocateWideBuffer(ATL.cn* this_ptr, uint nElements)
    {
        uint allocSize = MultiplyChecked(nElements, 2u);
        if (allocSize > 1024U)
            AllocateWideBufferHeap(this_ptr, allocSize);
        else
            *(char**)this_ptr = (char*)((byte*)this_ptr + 4);
        return *(char**)this_ptr;
    }

    internal static unsafe void FreeCharBuffer(ATL.co* this_ptr)
    {
        if (*(void**)this_ptr != (void*)((byte*)this_ptr + 4))
            FreeCharBufferHeap(this_ptr);
    }

    internal static unsafe void FreeByteBuffer(ATL.cp* this_ptr)
    {
        if (*(void**)this_ptr != (void*)((byte*)this_ptr + 4))
            FreeByteBufferHeap(this_ptr);
    }

    internal static unsafe void bti(ATL.cr* this_ptr, HWND__* hWnd) {}

    internal static unsafe ATL.bl* btj(ATL.bl* this_ptr)
    {
        *(int*)this_ptr = 0;
        return this_ptr;
    }

    /// <summary>
    /// Always reports one type-information object; a null out-pointer gives E_POINTER.
    /// </summary>
    internal static unsafe int GetTypeInfoCount(ATL.hp* this_ptr, uint* pctinfo)
    {
        if (pctinfo == null)
            return -2147467261;

        *pctinfo = 1;
        return 0;
    }

    /// <summary>
    /// The interface pointer sits 4 bytes into its owner; the window is created from the part at
    /// offset 76 of that owner, and rcPos is not used.
    /// </summary>
    internal static unsafe HWND__* CreateControlWindow(hq* this_ptr, HWND__* hWndParent, tagRECT* rcPos)
    {
        byte* owner = this_ptr != null ? (byte*)this_ptr - 4 : null;
        ATL.ie* control = (ATL.ie*)(owner + 76);
        return bxf(control, hWndParent, null);
    }

    /// <summary>
    /// Bit 0x80 of the flag word at offset 72 marks unsaved changes. The result follows the HRESULT
    /// convention: 0 (S_OK) when dirty and 1 (S_FALSE) when clean. For flags 0x80, the shift gives
    /// 1, and ~1 &amp; 1 gives 0.
    /// </summary>
    internal static unsafe int IsDirty(ATL.hs* this_ptr)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 108) : null;
        return ~(*(int*)((byte*)thisPtr + 72) >> 7) & 1;
    }

    /// <summary>
    /// Sets the same 0x80 bit that IsDirty reads and that a successful load or clearing save
    /// removes.
    /// </summary>
    internal static unsafe int MarkDirty(ATL.hs* this_ptr)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 108) : null;
        *(int*)((byte*)thisPtr + 72) |= 128;
        return 0;
    }

    internal static unsafe int GetControlInfo(ATL.ht* this_ptr, tagCONTROLINFO* pControlInfo)
    {
        return -2147467263;
    }

    internal static unsafe int OnMnemonic(ATL.ht* this_ptr, tagMSG* pMsg)
    {
        return -2147467263;
    }

    internal static unsafe int OnAmbientPropertyChange(ATL.ht* this_ptr, int dispid)
    {
        return 0;
    }

    /// <summary>
    /// The counter at offset 68 nests: two freezes need two unfreezes before it returns to its
    /// starting value.
    /// </summary>
    internal static unsafe int FreezeEvents(ATL.ht* this_ptr, int bFreeze)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 112) : null;

        if (bFreeze != 0)
            *(int*)((byte*)thisPtr + 68) += 1;
        else
            *(int*)((byte*)thisPtr + 68) -= 1;

        return 0;
    }

    /// <summary>
    /// This and the similar forwarders below recover the CBrowser by subtracting the slot offset
    /// (116 for this interface) and pass the CComControlBase at offset 4 to the shared
    /// implementation.
    /// </summary>
    internal static unsafe int SetClientSite(ATL.hu* this_ptr, IOleClientSite* pClientSite)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 116) : null;
        return bqz((ATL.CComControlBase*)((byte*)thisPtr + 4), pClientSite);
    }

    internal static unsafe int GetClientSite(ATL.hu* this_ptr, IOleClientSite** ppClientSite)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 116) : null;
        return bra((ATL.CComControlBase*)((byte*)thisPtr + 4), ppClientSite);
    }

    internal static unsafe int SetHostNames(ATL.hu* this_ptr, char* szContainerApp, char* szContainerObj) => 0;

    internal static unsafe int Close(ATL.hu* this_ptr, uint dwSaveOption)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 116) : null;
        return brc((ATL.CComControlBase*)((byte*)thisPtr + 4), dwSaveOption);
    }

    internal static unsafe int SetMoniker(ATL.hu* this_ptr, uint dwWhichMoniker, IMoniker* pmk)
    {
        return -2147467263;
    }

    internal static unsafe int GetMoniker(ATL.hu* this_ptr, uint dwAssign, uint dwWhichMoniker, IMoniker** ppmk)
    {
        return -2147467263;
    }

    internal static unsafe int InitFromData(ATL.hu* this_ptr, IDataObject* pDataObject, int fCreation, uint dwReserved)
    {
        return -2147467263;
    }

    internal static unsafe int GetClipboardData(ATL.hu* this_ptr, uint dwReserved, IDataObject** ppDataObject)
    {
        return -2147467263;
    }

    /// <summary>
    /// Runs an OLE verb after bxb accepts the active site; a rejected site gives E_UNEXPECTED.
    /// Verbs 0 to -7 are the standard primary, show, open, hide, UI-activate, in-place-activate,
    /// discard-undo and properties verbs.
    /// </summary>
    internal static unsafe int DoVerb(ATL.hu* this_ptr, int iVerb, tagMSG* lpmsg, IOleClientSite* pActiveSite, int lindex, HWND__* hwndParent, tagRECT* lprcPosRect)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 116) : null;

        if (!bxb((ATL.ct*)((byte*)thisPtr + 20), (IUnknown*)pActiveSite))
            return -2147418113;

        int result;

        // Any positive verb shows the control the same way as verb 0. The method then returns the
        // positive status 262528 whatever bxi returned, so the caller sees a success code that
        // differs from 0.
        if (iVerb > 0)
        {
            bxi((ATL.hu*)((byte*)thisPtr + 116), lprcPosRect, hwndParent);
            result = 262528;
        }
        else
        {
            // Negative verbs below -7 keep this E_NOTIMPL result because no case matches them.
            result = -2147467263;

            switch (iVerb)
            {
            case 0:
                result = bxi((ATL.hu*)((byte*)thisPtr + 116), lprcPosRect, hwndParent);
                break;

            case -1:
                // Show keeps errors from bqv but turns any success, including positive codes, into
                // 0.
                int r = bqv((ATL.CComControlBase*)((byte*)thisPtr + 4), -1, lprcPosRect);
                result = r < 0 ? r : 0;
                break;

            // Open is accepted without doing anything.
            case -2:
                result = 0;
                break;

            case -3:
                result = bxl((ATL.hu*)((byte*)thisPtr + 116), lprcPosRect, hwndParent);
                break;

            case -4:
                result = DoVerbUIActivate((ATL.hu*)((byte*)thisPtr + 116), lprcPosRect, hwndParent);
                break;

            case -5:
                result = DoVerbInPlaceActivate((ATL.hu*)((byte*)thisPtr + 116), lprcPosRect, hwndParent);
                break;

            case -6:
                result = DoVerbDiscardUndoState((ATL.hu*)((byte*)thisPtr + 116), lprcPosRect, hwndParent);
                break;

            case -7:
                result = bqs((ATL.CComControlBase*)((byte*)thisPtr + 4), lprcPosRect, (HWND__*)hwndParent);
                break;
            }
        }

        return result;
    }

    internal static unsafe int bul(ATL.hu* this_ptr) => 0;

    internal static unsafe int bum(ATL.hu* this_ptr) => 0;

    internal static unsafe int GetExtent(ATL.hu* this_ptr, uint dwDrawAspect, tagSIZE* psizel)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 116) : null;
        return brg((ATL.CComControlBase*)((byte*)thisPtr + 4), dwDrawAspect, psizel);
    }

    internal static unsafe int Advise(ATL.hu* this_ptr, IAdviseSink* pAdvSink, uint* pdwConnection)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 116) : null;
        return brb((ATL.CComControlBase*)((byte*)thisPtr + 4), pAdvSink, pdwConnection);
    }

    internal static unsafe int SetColorScheme(ATL.hu* this_ptr, tagLOGPALETTE* pLogPal)
    {
        return -2147467263;
    }

    /// <summary>
    /// Returns the control window handle stored at offset 80. When bit 0x100 of the flag word is
    /// set, the call fails with E_FAIL before the out-pointer is checked.
    /// </summary>
    internal static unsafe int GetWindow(ATL.hv* this_ptr, HWND__** phwnd)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 120) : null;

        if ((*(int*)((byte*)thisPtr + 72) & 256) != 0)
            return -2147467259;

        int result = -2147467261;

        if (phwnd != null)
        {
            // The handle is written even when it is zero, in which case the call still reports
            // E_UNEXPECTED.
            int handle = *(int*)((byte*)thisPtr + 80);
            *phwnd = (HWND__*)handle;
            result = handle != 0 ? 0 : -2147418113;
        }

        return result;
    }

    internal static unsafe int ContextSensitiveHelp(ATL.hv* this_ptr, int fEnterMode)
    {
        return -2147467263;
    }

    internal static unsafe int OnFrameWindowActivate(ATL.hv* this_ptr, int fActivate) => 0;

    /// <summary>
    /// Only deactivation does anything; it takes the same path as UIDeactivate, and activation
    /// returns 0 without changes.
    /// </summary>
    internal static unsafe int OnDocWindowActivate(ATL.hv* this_ptr, int fActivate)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 120) : null;

        if (fActivate == 0)
            bre((ATL.CComControlBase*)((byte*)thisPtr + 4));

        return 0;
    }

    internal static unsafe int ResizeBorder(ATL.hv* this_ptr, tagRECT* prcBorder, IOleInPlaceUIWindow* pUIWindow, int fFrameWindow) => 0;

    internal static unsafe int EnableModeless(ATL.hv* this_ptr, int fEnable) => 0;

    internal static unsafe int GetColorSet(ATL.hw* this_ptr, uint dwDrawAspect, int lindex, void* pvAspect, tagDVTARGETDEVICE* ptd, HDC__* hicTargetDev, tagLOGPALETTE** ppColorSet)
    {
        return -2147467263;
    }

    internal static unsafe int Freeze(ATL.hw* this_ptr, uint dwDrawAspect, int lindex, void* pvAspect, uint* pdwFreeze)
    {
        return -2147467263;
    }

    internal static unsafe int Unfreeze(ATL.hw* this_ptr, uint dwFreeze)
    {
        return -2147467263;
    }

    /// <summary>
    /// aspects and advf are ignored; only the sink is stored in the holder at offset 24, and a null
    /// sink is passed through as is.
    /// </summary>
    internal static unsafe int SetAdvise(ATL.hw* this_ptr, uint aspects, uint advf, IAdviseSink* pAdvSink)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 124) : null;
        bxc((ATL.bs*)((byte*)thisPtr + 24), pAdvSink);
        return 0;
    }

    internal static unsafe int GetRect(ATL.hw* this_ptr, uint dwAspect, _RECTL* pRect)
    {
        return -2147467263;
    }

    /// <summary>
    /// Reports 3, which is VIEWSTATUS_OPAQUE (1) combined with VIEWSTATUS_SOLIDBKGND (2).
    /// </summary>
    internal static unsafe int GetViewStatus(ATL.hw* this_ptr, uint* pdwStatus)
    {
        if (pdwStatus == null)
            return -2147467261;

        *pdwStatus = 3;
        return 0;
    }

    /// <summary>
    /// Hit testing is a plain rectangle test, and pRectBounds is used without a null check.
    /// </summary>
    internal static unsafe int QueryHitPoint(ATL.hw* this_ptr, uint dwAspect, tagRECT* pRectBounds, tagPOINT ptlLoc, int lCloseHint, uint* pHitResult)
    {
        if (pHitResult == null)
            return -2147467261;

        // Only DVASPECT_CONTENT (1) is supported; for other aspects the result is set to 0
        // (outside) and E_FAIL is returned.
        if (dwAspect != 1)
        {
            *pHitResult = 0;
            return -2147467259;
        }

        // 3 is HITRESULT_HIT; a point outside the bounds gives 0.
        uint result = PtInRect(pRectBounds, ptlLoc) != 0 ? 3U : 0U;
        *pHitResult = result;
        return 0;
    }

    internal static unsafe int GetWindow(ATL.hx* this_ptr, HWND__** phwnd)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 128) : null;

        if ((*(int*)((byte*)thisPtr + 72) & 256) != 0)
            return -2147467259;

        int result = -2147467261;

        if (phwnd != null)
        {
            int handle = *(int*)((byte*)thisPtr + 80);
            *phwnd = (HWND__*)handle;
            result = handle != 0 ? 0 : -2147418113;
        }

        return result;
    }

    internal static unsafe int ContextSensitiveHelp(ATL.hx* this_ptr, int fEnterMode)
    {
        return -2147467263;
    }

    /// <summary>
    /// This GetWindow and the three forwarders after it use offset 128 for this interface;
    /// GetWindow otherwise behaves like the one at offset 120.
    /// </summary>
    internal static unsafe int InPlaceDeactivate(ATL.hx* this_ptr)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 128) : null;
        return brd((ATL.CComControlBase*)((byte*)thisPtr + 4));
    }

    internal static unsafe int UIDeactivate(ATL.hx* this_ptr)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 128) : null;
        return bre((ATL.CComControlBase*)((byte*)thisPtr + 4));
    }

    internal static unsafe int SetObjectRects(ATL.hx* this_ptr, tagRECT* prcPos, tagRECT* prcClip)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 128) : null;
        return brf((ATL.CComControlBase*)((byte*)thisPtr + 4), prcPos, prcClip);
    }

    internal static unsafe int ReactivateAndUndo(ATL.hx* this_ptr)
    {
        return -2147467263;
    }

    internal static unsafe int GetDropTarget(ATL.hx* this_ptr, IDropTarget** ppDropTarget)
    {
        return -2147467263;
    }

    internal static unsafe int bwb(ATL.hy* this_ptr, IStorage* pStg)
    {
        return 0;
    }

    internal static unsafe int bwc(ATL.hy* this_ptr) => 0;

    internal static unsafe int QuickActivate(ATL.ia* this_ptr, tagQACONTAINER* pQACont, tagQACONTROL* pQACtrl)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 140) : null;
        return bqp((ATL.CComControlBase*)((byte*)thisPtr + 4), pQACont, pQACtrl);
    }

    internal static unsafe int GetContentExtent(ATL.ia* this_ptr, tagSIZE* pSize)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 140) : null;
        return brg((ATL.CComControlBase*)((byte*)thisPtr + 4), 1u, pSize);
    }

    internal static unsafe int GetData(ATL.ib* this_ptr, tagFORMATETC* pformatetcIn, tagSTGMEDIUM* pmedium)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 144) : null;
        return bri((ATL.CComControlBase*)((byte*)thisPtr + 4), pformatetcIn, pmedium);
    }

    internal static unsafe int GetDataHere(ATL.ib* this_ptr, tagFORMATETC* pformatetc, tagSTGMEDIUM* pmedium)
    {
        return -2147467263;
    }

    internal static unsafe int QueryGetData(ATL.ib* this_ptr, tagFORMATETC* pformatetc)
    {
        return -2147467263;
    }

    internal static unsafe int GetCanonicalFormatEtc(ATL.ib* this_ptr, tagFORMATETC* pformatetcIn, tagFORMATETC* pformatetcOut)
    {
        return -2147467263;
    }

    internal static unsafe int SetData(ATL.ib* this_ptr, tagFORMATETC* pformatetc, tagSTGMEDIUM* pmedium, int fRelease)
    {
        return -2147467263;
    }

    internal static unsafe int EnumFormatEtc(ATL.ib* this_ptr, uint dwDirection, IEnumFORMATETC** ppenumFormatEtc)
    {
        return -2147467263;
    }

    internal static unsafe char* bws() => null;

    /// <summary>
    /// A null pv takes the bxs path with 0 as its first argument, and any other pointer goes to
    /// bxt.
    /// </summary>
    internal static unsafe int bwu(void* pv, _GUID* riid, void** ppv)
    {
        if (pv == null)
            return bxs(0, riid, ppv);
        else
            return bxt(pv, riid, ppv);
    }

    internal static unsafe void FreeWideBufferHeap(ATL.cn* this_ptr)
    {
        free(*(void**)this_ptr);
    }

    /// <summary>
    /// The 8-bit and byte buffers use a 256-byte inline limit, so a request for 257 bytes or more
    /// goes to malloc. Unlike AllocateWideBuffer, nBytes is already a byte count and is not
    /// multiplied.
    /// </summary>
    internal static unsafe char* AllocateCharBuffer(ATL.co* this_ptr, uint nBytes)
    {
        if (nBytes > 256U)
            AllocateCharBufferHeap(this_ptr, nBytes);
        else
            *(char**)this_ptr = (char*)((byte*)this_ptr + 4);
        return *(char**)this_ptr;
    }

    internal static unsafe void FreeCharBufferHeap(ATL.co* this_ptr)
    {
        free(*(void**)this_ptr);
    }

    internal static unsafe byte* AllocateByteBuffer(ATL.cp* this_ptr, uint nBytes)
    {
        if (nBytes > 256U)
            AllocateByteBufferHeap(this_ptr, nBytes);
        else
            *(byte**)this_ptr = (byte*)this_ptr + 4;
        return *(byte**)this_ptr;
    }

    internal static unsafe void FreeByteBufferHeap(ATL.cp* this_ptr)
    {
        free(*(void**)this_ptr);
    }

    internal static unsafe ATL.bu* bxd(ATL.bu* this_ptr)
    {
        *(int*)this_ptr = 0;
        return this_ptr;
    }

    internal static unsafe ATL.bz* bxe(ATL.bz* this_ptr)
    {
        *(int*)this_ptr = 0;
        return this_ptr;
    }

    /// <summary>
    /// The dirty bit is cleared only when loading succeeds, so a failed load keeps the earlier
    /// dirty state.
    /// </summary>
    internal static unsafe int LoadFromStream(ATL.hs* this_ptr, IStream* pStm, ATL.ATL_PROPMAP_ENTRY* pMap)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 108) : null;
        int result = bps(pStm, pMap, thisPtr, (IUnknown*)thisPtr);

        // -129 is ~0x80: it clears only the dirty bit and keeps the other flags.
        if (result >= 0)
            *(int*)((byte*)thisPtr + 72) &= -129;

        return result;
    }

    internal static unsafe int SaveToStream(ATL.hs* this_ptr, IStream* pStm, int fClearDirty, ATL.ATL_PROPMAP_ENTRY* pMap)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 108) : null;
        int result = bpt(pStm, fClearDirty, pMap, thisPtr, (IUnknown*)thisPtr);

        // The dirty bit is cleared only when the caller asks for it and the save succeeded.
        if (fClearDirty != 0 && result >= 0)
            *(int*)((byte*)thisPtr + 72) &= -129;

        return result;
    }

    /// <summary>
    /// Activates in place through bqv with verb -5. On success the result is normalised to 0 and
    /// brj is called. Failures return before brj runs.
    /// </summary>
    internal static unsafe int DoVerbInPlaceActivate(ATL.hu* this_ptr, tagRECT* prcPosRect, HWND__* hWndParent)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 116) : null;
        ATL.CComControlBase* ctrl = (ATL.CComControlBase*)((byte*)thisPtr + 4);

        int result = bqv(ctrl, -5, prcPosRect);
        if (result >= 0)
        {
            result = 0;
            brj(ctrl);
        }

        return result;
    }

    /// <summary>
    /// Bit 8 of the flag word at offset 72 skips UI activation and returns 0 at once. Otherwise
    /// bqv's errors pass through and any success becomes 0.
    /// </summary>
    internal static unsafe int DoVerbUIActivate(ATL.hu* this_ptr, tagRECT* prcPosRect, HWND__* hWndParent)
    {
        CBrowser* thisPtr = this_ptr != null ? (CBrowser*)((byte*)this_ptr - 116) : null;
        int result = 0;

        if ((*(int*)((byte*)thisPtr + 72) & 8) == 0)
        {
            result = bqv((ATL.CComControlBase*)((byte*)thisPtr + 4), -4, prcPosRect);
            if (result < 0)
                return result;
            result = 0;
        }

        return result;
    }

    internal static unsafe int DoVerbDiscardUndoState(ATL.hu* this_ptr, tagRECT* prcPosRect, HWND__* hWndParent) => 0;

    /// <summary>
    /// The three heap allocators raise E_OUTOFMEMORY through ThrowHResult when malloc fails and
    /// store the block in the pointer field, which the matching Free methods recognise because it
    /// differs from the inline area.
    /// </summary>
    internal static unsafe void AllocateWideBufferHeap(ATL.cn* this_ptr, uint nBytes)
    {
        char* ptr = (char*)malloc(nBytes);
        if (ptr == null)
            ThrowHResult(-2147024882);
        *(char**)this_ptr = ptr;
    }

    internal static unsafe void AllocateCharBufferHeap(ATL.co* this_ptr, uint nBytes)
    {
        char* ptr = (char*)malloc(nBytes);
        if (ptr == null)
            ThrowHResult(-2147024882);
        *(char**)this_ptr = ptr;
    }

    internal static unsafe void AllocateByteBufferHeap(ATL.cp* this_ptr, uint nBytes)
    {
        byte* ptr = (byte*)malloc(nBytes);
        if (ptr == null)
            ThrowHResult(-2147024882);
        *(byte**)this_ptr = ptr;
    }

    /// <summary>
    /// Plain, non-interlocked increment of the count at offset 152; the new count is returned. The
    /// overload below does the same with the count at offset 4.
    /// </summary>
    internal static unsafe uint AddRef(ATL.ih* this_ptr)
    {
        *(int*)((byte*)this_ptr + 152) += 1;
        return (uint)(*(int*)((byte*)this_ptr + 152));
    }

    internal static unsafe uint AddRef(ATL.ii* this_ptr)
    {
        *(int*)((byte*)this_ptr + 4) += 1;
        return (uint)(*(int*)((byte*)this_ptr + 4));
    }

    internal static unsafe void bym(ATL.ij* this_ptr) => crb((CBrowser*)this_ptr);

    /// <summary>
    /// The lock flag at offset 4 records whether this guard holds the section, so Unlock leaves it
    /// only once.
    /// </summary>
    internal static unsafe ATL.dh* ConstructCriticalSectionLock(ATL.dh* this_ptr, ATL.CComCriticalSection* cs, [MarshalAs(UnmanagedType.U1)] bool bInitialLock)
    {
        *(ATL.CComCriticalSection**)this_ptr = cs;
        *((byte*)this_ptr + 4) = 0;
        if (bInitialLock)
        {
            EnterCriticalSection((_RTL_CRITICAL_SECTION*)cs);
            *((byte*)this_ptr + 4) = 1;
        }
        return this_ptr;
    }

    internal static unsafe void Unlock(ATL.dh* this_ptr)
    {
        if (*((byte*)this_ptr + 4) != 0)
        {
            LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)this_ptr);
            *((byte*)this_ptr + 4) = 0;
        }
    }

    /// <summary>
    /// Multiplies two element counts in 64 bits so that overflow is detectable; for example,
    /// 0x80000000 * 2 exceeds 0xFFFFFFFF and raises an arithmetic-overflow HRESULT through
    /// ThrowHResult instead of wrapping to 0.
    /// </summary>
    internal static uint MultiplyChecked(uint tLeft, uint tRight)
    {
        ulong product = (ulong)tLeft * (ulong)tRight;
        uint casted = default;
        if (product <= 0xFFFFFFFF)
        {
            casted = (uint)product;
        }
        else
        {
            ThrowHResult(-2147024362);
        }
        return casted;
    }

    internal static unsafe void PlacementDelete(void* pointer, char** place) {}

    /// <summary>
    /// Moves a wide string laid out as a 16-byte inline buffer or heap pointer, a length at offset
    /// 16 and a capacity at offset 20. A capacity below 8 means the text is inline and is copied;
    /// otherwise the heap pointer is taken over and the source's pointer is cleared. Ownership
    /// moves to this_ptr.
    /// </summary>
    internal static unsafe void MoveWideString(std.cc* this_ptr, std.cc* _Right)
    {
        if (*(uint*)((byte*)_Right + 20) < 8U)
        {
            // The copy includes the terminator: a length of 3 copies 4 characters, which is 8
            // bytes.
            uint length = (uint)(*(int*)((byte*)_Right + 16) + 1);
            if (length != 0U)
                memmove(this_ptr, _Right, length * 2);
        }
        else
        {
            // After the pointer is taken, the source is nulled so that its cleanup in biv cannot
            // release the same block twice.
            char** ptr = (char**)this_ptr;
            bool exceptionSafe = false;

            try
            {
                if (this_ptr != null)
                    *(char**)this_ptr = *(char**)_Right;
                exceptionSafe = true;
            }
            finally
            {
                if (!exceptionSafe)
                    delete(ptr, this_ptr);
            }

            *(char**)_Right = null;
        }

        *(int*)((byte*)this_ptr + 16) = *(int*)((byte*)_Right + 16);
        *(int*)((byte*)this_ptr + 20) = *(int*)((byte*)_Right + 20);

        // Length and capacity are copied before biv resets the source, so the destination keeps
        // the moved values.
        biv(_Right, false, 0u);
    }

    /// <summary>
    /// Reads a C tm structure: seconds at offset 0, minutes 4, hours 8, day 12, zero-based month
    /// 16, and years since 1900 at 20. Month 0 becomes 1. The DateTime constructor throws
    /// ArgumentOutOfRangeException for values it rejects, such as a seconds value of 60.
    /// </summary>
    internal static unsafe System.DateTime ToDateTime(tm* unmangDateTime)
    {
        int year  = *(int*)((byte*)unmangDateTime + 20) + 1900;
        int month = *(int*)((byte*)unmangDateTime + 16) + 1;
        int day   = *(int*)((byte*)unmangDateTime + 12);
        int hour  = *(int*)((byte*)unmangDateTime + 8);
        int min   = *(int*)((byte*)unmangDateTime + 4);
        int sec   = *(int*)unmangDateTime;

        // The result has DateTimeKind.Unspecified; no time zone is applied.
        System.DateTime result = new System.DateTime(
                year, month, day, hour, min, sec);
        return result;
    }

    /// <summary>
    /// Copies a native revision record into the managed FileRev: a 64-bit id at offset 0, a wide
    /// string at 8 (24 bytes), then four 64-bit values at offsets 32 to 56.
    /// </summary>
    internal static unsafe void ConvertFileRevision(Connectivity.Web.Services.Unmanaged.Proxy.FileRevisionInfo* @unmanaged, Autodesk.Connectivity.WebServices.FileRev @managed)
    {
        @managed.RevId = *(long*)@unmanaged;

        var labelRef = (Connectivity.Web.Services.Unmanaged.Proxy.FileRevisionInfo*)((byte*)@unmanaged + 8);
        // The same rule as MoveWideString: a capacity of 8 or more at offset 20 means the text is
        // on the heap and reached through the stored pointer; otherwise the characters are inline.
        char* labelPtr = 8U <= (uint)(*(int*)((byte*)labelRef + 20)) ? *(char**)labelRef : (char*)labelRef;
        @managed.Label = new string(labelPtr);

        @managed.MaxConsumeFileId = *(long*)((byte*)@unmanaged + 32);
        @managed.MaxFileId = *(long*)((byte*)@unmanaged + 40);
        @managed.RevDefId = *(long*)((byte*)@unmanaged + 48);
        @managed.MaxRevId = *(long*)((byte*)@unmanaged + 56);
    }

    /// <summary>
    /// Layout: state id at offset 0, definition id at 8, a 24-byte wide string at 16, and a
    /// one-byte flag at 40, where any nonzero byte means true.
    /// </summary>
    internal static unsafe void ConvertFileLifeCycle(Connectivity.Web.Services.Unmanaged.Proxy.FileLifeCycleInfo* @unmanaged, Autodesk.Connectivity.WebServices.FileLfCyc @managed)
    {
        @managed.LfCycStateId = *(long*)@unmanaged;
        @managed.LfCycDefId = *(long*)((byte*)@unmanaged + 8);

        var nameRef = (Connectivity.Web.Services.Unmanaged.Proxy.FileLifeCycleInfo*)((byte*)@unmanaged + 16);
        char* namePtr = 8U <= (uint)(*(int*)((byte*)nameRef + 20)) ? *(char**)nameRef : (char*)nameRef;
        @managed.LfCycStateName = new string(namePtr);

        @managed.Consume = *(byte*)((byte*)@unmanaged + 40) != 0;
    }

    /// <summary>
    /// A 64-bit id at offset 0 followed by a wide string at offset 8, read with the same
    /// inline-or-heap rule as above.
    /// </summary>
    internal static unsafe void ConvertFileCategory(Connectivity.Web.Services.Unmanaged.Proxy.FileCategoryInfo* @unmanaged, Autodesk.Connectivity.WebServices.FileCat @managed)
    {
        @managed.CatId = *(long*)@unmanaged;

        var nameRef = (Connectivity.Web.Services.Unmanaged.Proxy.FileCategoryInfo*)((byte*)@unmanaged + 8);
        char* namePtr = 8U <= (uint)(*(int*)((byte*)nameRef + 20)) ? *(char**)nameRef : (char*)nameRef;
        @managed.CatName = new string(namePtr);
    }

    /// <summary>
    /// All three out-values are set to null first, so a failed parse, whether from an exception or
    /// a null result, leaves them null and returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ParseMoniker(string moniker, ref string propertySetId, ref string propertyId, ref string dataType)
    {
        OleTripplet.OleTrippletData data = null;
        propertySetId = null;
        propertyId = null;
        dataType = null;

        try
        {
            data = OleTripplet.OleTrippletData.MonikerToOleTripplet(moniker);
        }
        catch (Exception)
        {
            // Intentionally swallow
        }

        if (data == null)
            return false;

        propertySetId = data.PropertySetId;
        propertyId = data.PropertyId;
        dataType = data.DataType;
        return true;
    }

    /// <summary>
    /// The self-assignment check matters: without it, the biv call would reset the string before
    /// its own contents could be moved.
    /// </summary>
    internal static unsafe std.cc* MoveAssignWideString(std.cc* this_ptr, std.cc* _Right)
    {
        if (this_ptr != _Right)
        {
            biv(this_ptr, true, 0u);
            MoveWideString(this_ptr, _Right);
        }

        return this_ptr;
    }

    /// <summary>
    /// Returns the prompt manager. While the static flag awq is set, the prompts are registered
    /// first and the flag is then cleared, so later calls only fetch the instance.
    /// </summary>
    internal static c.PrefPrMgr GetPromptManagerInstance()
    {
        bool registrationPending = true;

        c.PrefPrMgr result = null;
        // When awq is set, this first fetch is skipped; the instance is fetched after registration
        // below instead.
        if (!awq)
            result = c.PrefPrMgr.Instance();

        if (awq == registrationPending)
        {
            c.PrefPrMgr.RegisterPrompts();
            result = c.PrefPrMgr.Instance();

            awq = false;
        }

        return result;
    }
}
