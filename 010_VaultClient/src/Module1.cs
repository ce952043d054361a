/*
 * Wraps native memory, COM, ATL and registry plumbing for a Vault client, plus a few managed
 * helpers for an entity-selection dialog and the help system. Most helpers work on raw structs by
 * byte offset. Each vector is three 32-bit words: first element, one past the last element, and
 * end of capacity. Each string has a text pointer or inline buffer at 0, length at 16 and capacity
 * at 20. The Tidy helpers destroy the elements, free the block and zero all three vector words,
 * and the Destroy wrappers call them. Handle and registry helpers keep a 32-bit handle in the
 * first word of the struct they are given.
 */
using System;

internal partial class Module1
{
/// <summary>
/// Allocates a Normal GCHandle with no target and stores it as a 32-bit value in the first word of
/// root. AssignHandleTarget and FreeHandle read the handle back from that word, so this must run
/// first.
/// </summary>
[System.Diagnostics.DebuggerStepThrough(), System.Security.SecuritySafeCritical()]internal static unsafe f *AllocateHandle(f *root)
{
System.IntPtr handle = (System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(null, System.Runtime.InteropServices.GCHandleType.Normal));
*(int *)(root) = handle.ToInt32();
return root;
}
/// <summary>
/// Frees the handle stored in root and zeroes the word, so a stale value is not reused as a handle.
/// </summary>
[System.Security.SecurityCritical(), System.Diagnostics.DebuggerStepThrough()]internal static unsafe void FreeHandle(f *root)
{
System.IntPtr handle = new System.IntPtr(*(int *)(root));
System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;
gcHandle.Free();
*(int *)(root) = 0;
}
/// <summary>
/// Points the handle already stored in root at target, which keeps target reachable until
/// FreeHandle runs.
/// </summary>
[System.Security.SecurityCritical(), System.Diagnostics.DebuggerStepThrough()]internal static unsafe f *AssignHandleTarget(f *root, AssemblyResolve target)
{
System.IntPtr handle = new System.IntPtr(*(int *)(root));
System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;
gcHandle.Target = (System.Object)target;
return root;
}
internal static unsafe void delete(void *memory, void *place)
{
}
/// <summary>
/// One HRESULT value is routed to the memory exception and every other value to the OLE exception.
/// </summary>
internal static void ThrowHResult(int hr)
{
if (hr == -2147024882)
{
AfxThrowMemoryException();
}
AfxThrowOleException(hr);
}
internal static unsafe void FreeComBstr(ATL.CComBSTR *bstr)
{
SysFreeString((char *)*(int *)(bstr));
}
internal static unsafe void ClearComVariant(ATL.CComVariant *variant)
{
VariantClear((tagVARIANT *)(variant));
}
internal static int _AfxInitManaged()
{
return 0;
}
internal static unsafe void RegisterExitHandler()
{
_atexit_m(&bfh);
}
/// <summary>
/// Zeroes the handle and the next two words and returns the key, so the caller now owns the key and
/// the struct no longer refers to it.
/// </summary>
internal static unsafe HKEY__ *DetachRegKey(ATL.CRegKey *regKey)
{
int key = *(int *)(regKey);
*(int *)(regKey) = 0;
*(int *)((byte *)(regKey)+4) = 0;
*(int *)((byte *)(regKey)+8) = 0;
return (HKEY__ *)key;
}
/// <summary>
/// Takes ownership of hKey without closing any key already held, and clears the next two words.
/// </summary>
internal static unsafe void AttachRegKey(ATL.CRegKey *regKey, HKEY__ *hKey)
{
*(int *)(regKey) = (int)hKey;
*(int *)((byte *)(regKey)+4) = 0;
*(int *)((byte *)(regKey)+8) = 0;
}
internal static unsafe void FreeStringDispId(ATL.CComTypeInfoHolder.stringdispid *entry)
{
SysFreeString((char *)*(int *)(entry));
}
internal static unsafe void DestroyServerFile(VaultFileSystem.CServerFile *file)
{
cpg((Connectivity.Web.Services.Unmanaged.Proxy.File *)(file));
}
internal static unsafe void DestroyErrorStatus(VaultFileSystem.ErrorStatus *status)
{
cpc((Connectivity.Web.Services.Unmanaged.Proxy.Exception *)((byte *)(status)+8));
}
internal static unsafe void DestroyServerFolder(VaultFileSystem.CServerFolder *folder)
{
cpd((Connectivity.Web.Services.Unmanaged.Proxy.Folder *)(folder));
}
internal static unsafe void DestroyActionButtonOption(VaultSelectEntitySettings.ActionButtonOption *option)
{
cpm((ATL.az *)(option));
}
/// <summary>
/// Returns whether the action button is enabled. A null option or result, or an empty selection,
/// leaves it enabled. Otherwise the first selected entity must be a FileIteration, because
/// entities[0] is cast without a check.
/// </summary>
internal static unsafe bool SetActionButtonState(Autodesk.DataManagement.Client.Framework.Vault.Forms.Settings.SelectEntitySettings.ActionButtonOption buttonOption, Autodesk.DataManagement.Client.Framework.Vault.Forms.Results.SelectEntityResults result)
{
bool enabled = true;
if (buttonOption != null && result != null)
{
System.Collections.Generic.List<Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.IEntity> entities = new System.Collections.Generic.List<Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.IEntity>(result.SelectedEntities);
// An empty selection leaves it enabled, as a null result does.
if (entities.Count == 0)
{
return enabled;
}
Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.FileIteration file = (Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.FileIteration)entities[0];
int indicator = 0;
if (buttonOption.Tag != null)
{
indicator = (int)buttonOption.Tag;
}
if (file.IsLatestVersion)
{
if (file.IsCheckedOut != enabled)
{
return true;
}
long userId;
// The user id is read from offset 8 of the shared context, and -1 stands in when there is no
// context. Example: tag 1, latest version checked out by user 42, context id 42 and the first call
// false gives false, so the button is disabled.
VaultContext *context = bdm;
userId = -1L;
if (context != null)
{
userId = *(long *)((byte *)(context)+8);
}
if (cjt() || userId != file.CheckedOutUserId || indicator != 1)
{
return true;
}
return false;
}
// On an older version only a tag of 2 disables the button.
if (indicator == 2)
{
return false;
}
return true;
}
return enabled;
}
/// <summary>
/// Maps the column value 0 to 8 onto a property system name, and any other value gives an empty
/// string.
/// </summary>
internal static unsafe string GetVDFPropertyDefSystemName(VaultSelectEntitySettings.GridColumnEnum *columnEnum)
{
switch (*(int *)(columnEnum))
{
case 0:
return "EntityIcon";
case 1:
return "File!VaultStatus";
case 2:
return "CategoryGlyph";
case 3:
return "Name";
case 4:
return "CheckInDate";
case 5:
return "Comment";
case 6:
return "Revision";
case 7:
return "State";
case 8:
return "Thumbnail";
default:
return string.Empty;
}
}
internal static Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.Folder GetVDFFolder(Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.IEntity entity)
{
if (entity == null || entity.EntityClass == null)
{
return null;
}
// The class id is compared ordinally and ignoring case, so "fldr" also counts as a folder. Any
// other class returns null instead of failing the cast.
if ((string.Compare(entity.EntityClass.Id, "FLDR", System.StringComparison.OrdinalIgnoreCase) != 0))
{
return null;
}
return (Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.Folder)entity;
}
/// <summary>
/// Zeroes the length at 16 and the capacity at 20 before the inline buffer is set up. The text
/// length is then counted up to the terminator, so "ab" gives 2 and an empty string gives 0.
/// </summary>
internal static unsafe std.cc *ConstructWideString(std.cc *str, char *_Ptr)
{
*(int *)((byte *)(str)+16) = 0;
*(int *)((byte *)(str)+20) = 0;
biv(str, false, 0u);
uint length;
if (*_Ptr == 0)
{
length = 0u;
}
else
{
char *end = _Ptr;
do
{
end += 1;
} while (*end != 0);
length = (uint)(end - _Ptr);
}
biu(str, _Ptr, length);
return str;
}
internal static unsafe void DestroyWideString(std.cc *str)
{
biv(str, true, 0u);
}
internal static unsafe void DestroyStringVector(std.cu *vector)
{
TidyStringVector(vector);
}
internal static unsafe void DestroyFileVector(std.cv *vector)
{
TidyFileVector(vector);
}
/// <summary>
/// Appends a copy of _Val. If _Val points into this vector's own 416-byte elements, its index is
/// recorded first and the source is recomputed from the base after any growth on a full buffer.
/// That way the copy reads from the current storage. Example: base 0x1000 and _Val 0x11A0 give
/// index 1.
/// </summary>
internal static unsafe void PushBackFile(std.cv *vector, Connectivity.Web.Services.Unmanaged.Proxy.File *_Val)
{
uint last = (uint)*(int *)((byte *)(vector)+4);
bool isInside = !((uint)_Val >= last) && !((uint)*(int *)(vector) > (uint)_Val);
if (isInside)
{
int index = ((int)_Val - *(int *)(vector)) / 416;
if ((int)last == *(int *)((byte *)(vector)+8))
{
bix(vector, 1u);
}
Connectivity.Web.Services.Unmanaged.Proxy.File *source = (Connectivity.Web.Services.Unmanaged.Proxy.File *)(index * 416 + *(int *)(vector));
Connectivity.Web.Services.Unmanaged.Proxy.File *target = (Connectivity.Web.Services.Unmanaged.Proxy.File *)*(int *)((byte *)(vector)+4);
bool constructed = false;
try
{
if (target != null)
{
cpi(target, source);
}
constructed = true;
}
finally
{
if (!constructed)
{
delete(target, target);
}
}
*(int *)((byte *)(vector)+4) = *(int *)((byte *)(vector)+4) + 416;
}
else
{
if ((int)last == *(int *)((byte *)(vector)+8))
{
bix(vector, 1u);
}
Connectivity.Web.Services.Unmanaged.Proxy.File *target = (Connectivity.Web.Services.Unmanaged.Proxy.File *)*(int *)((byte *)(vector)+4);
bool constructed = false;
try
{
if (target != null)
{
cpi(target, _Val);
}
constructed = true;
}
finally
{
if (!constructed)
{
delete(target, target);
}
}
*(int *)((byte *)(vector)+4) = *(int *)((byte *)(vector)+4) + 416;
}
}
/// <summary>
/// Same self-reference handling as PushBackFile for 4-byte ints. The shift by 2 divides the byte
/// offset by 4, so base 0x1000 and _Val 0x1008 give index 2.
/// </summary>
internal static unsafe void PushBackInt(std.ce *vector, int *_Val)
{
uint last = (uint)*(int *)((byte *)(vector)+4);
bool isInside = !((uint)_Val >= last) && !((uint)*(int *)(vector) > (uint)_Val);
if (isInside)
{
int index = ((int)_Val - *(int *)(vector)) >> 2;
if ((int)last == *(int *)((byte *)(vector)+8))
{
bjc(vector, 1u);
}
int *source = (int *)(index * 4 + *(int *)(vector));
int *target = (int *)*(int *)((byte *)(vector)+4);
bool constructed = false;
try
{
if (target != null)
{
*target = *source;
}
constructed = true;
}
finally
{
if (!constructed)
{
delete(target, target);
}
}
*(int *)((byte *)(vector)+4) = *(int *)((byte *)(vector)+4) + 4;
}
else
{
if ((int)last == *(int *)((byte *)(vector)+8))
{
bjc(vector, 1u);
}
int *target = (int *)*(int *)((byte *)(vector)+4);
bool constructed = false;
try
{
if (target != null)
{
*target = *_Val;
}
constructed = true;
}
finally
{
if (!constructed)
{
delete(target, target);
}
}
*(int *)((byte *)(vector)+4) = *(int *)((byte *)(vector)+4) + 4;
}
}
internal static unsafe void DestroyIntVector(std.ce *vector)
{
TidyIntVector(vector);
}
internal static unsafe void DestroySimpleVector(std.cd *vector)
{
TidySimpleVector(vector);
}
internal static unsafe void DestroyActionButtonVector(std.cf *vector)
{
TidyActionButtonVector(vector);
}
internal static unsafe void DestroyFolderVector(std.db *vector)
{
TidyFolderVector(vector);
}
/// <summary>
/// Does nothing when the vector has no storage. Otherwise it destroys each 24-byte string, frees
/// the block and zeroes first, last and end so the vector reads as empty.
/// </summary>
internal static unsafe void TidyStringVector(std.cu *vector)
{
if ((*(int *)(vector) != 0))
{
cpa((std._Container_base0 *)(vector));
DestroyStringRange(vector, (std.cc *)*(int *)(vector), (std.cc *)*(int *)((byte *)(vector)+4));
delete((void *)*(int *)(vector));
*(int *)(vector) = 0;
*(int *)((byte *)(vector)+4) = 0;
*(int *)((byte *)(vector)+8) = 0;
}
}
internal static unsafe void TidyFileVector(std.cv *vector)
{
if ((*(int *)(vector) != 0))
{
cpa((std._Container_base0 *)(vector));
DestroyFileRange(vector, (Connectivity.Web.Services.Unmanaged.Proxy.File *)*(int *)(vector), (Connectivity.Web.Services.Unmanaged.Proxy.File *)*(int *)((byte *)(vector)+4));
delete((void *)*(int *)(vector));
*(int *)(vector) = 0;
*(int *)((byte *)(vector)+4) = 0;
*(int *)((byte *)(vector)+8) = 0;
}
}
internal static unsafe void TidyComPointerVector(std.cw *vector)
{
if ((*(int *)(vector) != 0))
{
cpa((std._Container_base0 *)(vector));
DestroyComPointerRange(vector, (ATL.az *)*(int *)(vector), (ATL.az *)*(int *)((byte *)(vector)+4));
delete((void *)*(int *)(vector));
*(int *)(vector) = 0;
*(int *)((byte *)(vector)+4) = 0;
*(int *)((byte *)(vector)+8) = 0;
}
}
/// <summary>
/// Empties the vector by setting last back to first. Capacity and storage are kept, and ints need
/// no per-element cleanup.
/// </summary>
internal static unsafe void ClearIntVector(std.ce *vector)
{
cpa((std._Container_base0 *)(vector));
*(int *)((byte *)(vector)+4) = *(int *)(vector);
}
internal static unsafe void TidyIntVector(std.ce *vector)
{
if ((*(int *)(vector) != 0))
{
cpa((std._Container_base0 *)(vector));
delete((void *)*(int *)(vector));
*(int *)(vector) = 0;
*(int *)((byte *)(vector)+4) = 0;
*(int *)((byte *)(vector)+8) = 0;
}
}
internal static unsafe void ClearSimpleVector(std.cd *vector)
{
cpa((std._Container_base0 *)(vector));
*(int *)((byte *)(vector)+4) = *(int *)(vector);
}
internal static unsafe void TidySimpleVector(std.cd *vector)
{
if ((*(int *)(vector) != 0))
{
cpa((std._Container_base0 *)(vector));
delete((void *)*(int *)(vector));
*(int *)(vector) = 0;
*(int *)((byte *)(vector)+4) = 0;
*(int *)((byte *)(vector)+8) = 0;
}
}
/// <summary>
/// Unlike the Tidy form, this destroys the elements but keeps the block, so later appends reuse the
/// storage.
/// </summary>
internal static unsafe void ClearActionButtonVector(std.cf *vector)
{
cpa((std._Container_base0 *)(vector));
DestroyActionButtonRange(vector, (VaultSelectEntitySettings.ActionButtonOption *)*(int *)(vector), (VaultSelectEntitySettings.ActionButtonOption *)*(int *)((byte *)(vector)+4));
*(int *)((byte *)(vector)+4) = *(int *)(vector);
}
/// <summary>
/// Walks 8-byte elements from _First up to but not including _Last, and an empty range does
/// nothing. The range must be a whole number of elements or the loop never meets _Last.
/// </summary>
internal static unsafe void DestroyActionButtonRange(std.cf *vector, VaultSelectEntitySettings.ActionButtonOption *_First, VaultSelectEntitySettings.ActionButtonOption *_Last)
{
VaultSelectEntitySettings.ActionButtonOption *current = _First;
if ((_First != _Last))
{
do
{
cpm((ATL.az *)(current));
current = (VaultSelectEntitySettings.ActionButtonOption *)(((byte *)(current)+8));
} while ((current != _Last));
}
}
internal static unsafe void TidyActionButtonVector(std.cf *vector)
{
if ((*(int *)(vector) != 0))
{
cpa((std._Container_base0 *)(vector));
DestroyActionButtonRange(vector, (VaultSelectEntitySettings.ActionButtonOption *)*(int *)(vector), (VaultSelectEntitySettings.ActionButtonOption *)*(int *)((byte *)(vector)+4));
delete((void *)*(int *)(vector));
*(int *)(vector) = 0;
*(int *)((byte *)(vector)+4) = 0;
*(int *)((byte *)(vector)+8) = 0;
}
}
internal static unsafe void TidyFolderVector(std.db *vector)
{
if ((*(int *)(vector) != 0))
{
cpa((std._Container_base0 *)(vector));
DestroyFolderRange(vector, (VaultFileSystem.CServerFolder *)*(int *)(vector), (VaultFileSystem.CServerFolder *)*(int *)((byte *)(vector)+4));
delete((void *)*(int *)(vector));
*(int *)(vector) = 0;
*(int *)((byte *)(vector)+4) = 0;
*(int *)((byte *)(vector)+8) = 0;
}
}
/// <summary>
/// The same walk over 24-byte strings, each destroyed in place with the release flag set.
/// </summary>
internal static unsafe void DestroyStringRange(std.cu *vector, std.cc *_First, std.cc *_Last)
{
std.cc *current = _First;
if ((_First != _Last))
{
do
{
biv(current, true, 0u);
current = (std.cc *)(((byte *)(current)+24));
} while ((current != _Last));
}
}
/// <summary>
/// The same walk over 416-byte file elements.
/// </summary>
internal static unsafe void DestroyFileRange(std.cv *vector, Connectivity.Web.Services.Unmanaged.Proxy.File *_First, Connectivity.Web.Services.Unmanaged.Proxy.File *_Last)
{
Connectivity.Web.Services.Unmanaged.Proxy.File *current = _First;
if ((_First != _Last))
{
do
{
cpg(current);
current = (Connectivity.Web.Services.Unmanaged.Proxy.File *)(((byte *)(current)+416));
} while ((current != _Last));
}
}
/// <summary>
/// The same walk over 4-byte pointer elements.
/// </summary>
internal static unsafe void DestroyComPointerRange(std.cw *vector, ATL.az *_First, ATL.az *_Last)
{
ATL.az *current = _First;
if ((_First != _Last))
{
do
{
cpm(current);
current = (ATL.az *)(((byte *)(current)+4));
} while ((current != _Last));
}
}
/// <summary>
/// The same walk over 176-byte folder elements.
/// </summary>
internal static unsafe void DestroyFolderRange(std.db *vector, VaultFileSystem.CServerFolder *_First, VaultFileSystem.CServerFolder *_Last)
{
VaultFileSystem.CServerFolder *current = _First;
if ((_First != _Last))
{
do
{
cpd((Connectivity.Web.Services.Unmanaged.Proxy.Folder *)(current));
current = (VaultFileSystem.CServerFolder *)(((byte *)(current)+176));
} while ((current != _Last));
}
}
internal static unsafe std.ap *ConstructStringIterator(std.ap *iterator, std.cc *_Parg, std._Container_base0 *_Pvector)
{
*(int *)(iterator) = (int)_Parg;
return iterator;
}
internal static unsafe void DestroyCharPointer(std.dc *allocator, char **_Ptr)
{
}
internal static unsafe void DestroyIntRange(int *_First, int *_Last, std.de *_Al)
{
}
/// <summary>
/// memmove handles overlapping ranges. The return value is the destination just past the last moved
/// int, so moving 3 ints copies 12 bytes and returns _Dest + 3.
/// </summary>
internal static unsafe int *MoveIntRange(int *_First, int *_Last, int *_Dest, std.de *_Al)
{
uint byteCount = (uint)((_Last - _First) * 4);
return (int *)((byte *)memmove(_Dest, _First, byteCount) + byteCount);
}
internal static unsafe VaultSelectEntitySettings.ActionButtonOption *MoveActionButtonRange(VaultSelectEntitySettings.ActionButtonOption *_First, VaultSelectEntitySettings.ActionButtonOption *_Last, VaultSelectEntitySettings.ActionButtonOption *_Dest, std.dg *_Al)
{
std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
return bkr(_First, _Last, _Dest, _Al, tag);
}
internal static unsafe int *MoveScalarIntRange(int *_First, int *_Last, int *_Dest, std.de *allocator, std._Scalar_ptr_iterator_tag tag)
{
uint byteCount = (uint)((_Last - _First) * 4);
return (int *)((byte *)memmove(_Dest, _First, byteCount) + byteCount);
}
/// <summary>
/// A capacity of 8 or more at offset 20 means the text sits behind the pointer at offset 0. A
/// smaller capacity means it is stored inline in the struct. Both strings are converted that way
/// before the help redirect.
/// </summary>
internal static unsafe void OpenHelpTopic(std.cc *helpContextId, std.cc *searchString)
{
char *contextText;
char *searchText;
if (8u <= (uint)*(int *)((byte *)(searchString)+20))
{
searchText = (char *)*(int *)(searchString);
}
else
{
searchText = (char *)searchString;
}
if (8u <= (uint)*(int *)((byte *)(helpContextId)+20))
{
contextText = (char *)*(int *)(helpContextId);
}
else
{
contextText = (char *)helpContextId;
}
Connectivity.Common.HelpManager.Instance.RedirectHelp(new System.String(contextText), new System.String(searchText));
}
/// <summary>
/// Chooses between the inline and pointer text in the same way as OpenHelpTopic, then sets the
/// managed help domain.
/// </summary>
internal static unsafe void SetHelpDomainId(std.cc *helpDomainId)
{
char *domainText;
if (8u <= (uint)*(int *)((byte *)(helpDomainId)+20))
{
domainText = (char *)*(int *)(helpDomainId);
}
else
{
domainText = (char *)helpDomainId;
}
Connectivity.Common.HelpManager.Instance.HelpDomainId = new System.String(domainText);
}
/// <summary>
/// Compares the two 16-byte GUIDs as four 32-bit words and returns 1 only when all four match.
/// </summary>
internal static unsafe int InlineIsEqualGUID(_GUID *rguid1, _GUID *rguid2)
{
int isEqual;
if (*(int *)(rguid1) == *(int *)(rguid2) && *(int *)((byte *)(rguid1)+4) == *(int *)((byte *)(rguid2)+4) && *(int *)((byte *)(rguid1)+8) == *(int *)((byte *)(rguid2)+8) && *(int *)((byte *)(rguid1)+12) == *(int *)((byte *)(rguid2)+12))
{
isEqual = 1;
}
else
{
isEqual = 0;
}
return isEqual;
}
/// <summary>
/// Compares byte by byte and returns 1 only when all 16 bytes are equal. The first byte where
/// rguid1 is larger returns 0 inside the loop. The first byte where it is smaller ends the loop and
/// also returns 0.
/// </summary>
internal static unsafe int IsEqualGUID(_GUID *rguid1, _GUID *rguid2)
{
byte right = *(byte *)(rguid2);
byte left = *(byte *)(rguid1);
byte *current = (byte *)rguid2;
uint remaining = 16u;
if (left >= right)
{
int offset = (int)((byte *)(rguid1) - (byte *)(rguid2));
do
{
if (left > right)
{
return 0;
}
if (remaining == 1u)
{
return 1;
}
remaining = remaining - 1u;
current += 1;
left = *(current + offset);
right = *current;
} while (left >= right);
}
return 0;
}
/// <summary>
/// 0 and 80 are returned unchanged. 12 raises the memory exception, and 22, 34 and any other value
/// raise the invalid-argument exception. The trailing returns only matter if the throw helpers
/// return.
/// </summary>
internal static int AfxCrtErrorCheck(int error)
{
switch (error)
{
case 0:
case 80:
return error;
case 12:
AfxThrowMemoryException();
AfxThrowInvalidArgException();
return error;
case 22:
case 34:
AfxThrowInvalidArgException();
return error;
default:
AfxThrowInvalidArgException();
return 0;
}
}
/// <summary>
/// Multiplies in 64 bits so the size cannot wrap. For example 65536 times 65536 is 2^32, which
/// exceeds the 32-bit limit, so null is returned instead of a small block.
/// </summary>
internal static unsafe void *AllocateArray(uint nCount, uint nSize)
{
ulong total = (ulong)nCount * (ulong)nSize;
uint size;
if (total <= 4294967295ul)
{
size = (uint)total;
}
else
{
return (void *)0;
}
return (void *)CoTaskMemAlloc(size);
}
/// <summary>
/// The same overflow guard as AllocateArray. On overflow null is returned before the realloc, so
/// pvMemory is left alone.
/// </summary>
internal static unsafe void *ReallocateArray(void *pvMemory, uint nCount, uint nSize)
{
ulong total = (ulong)nCount * (ulong)nSize;
uint size;
if (total <= 4294967295ul)
{
size = (uint)total;
}
else
{
return (void *)0;
}
return (void *)CoTaskMemRealloc(pvMemory, size);
}
/// <summary>
/// maxSize counts chars, so the buffer is maxSize * 2 bytes, and the copy includes the terminator.
/// "abc" needs 8 bytes, so it fits with maxSize 4 and fails with 3. The result is true only when
/// memcpy_s returns 0.
/// </summary>
internal static unsafe bool ocscpy_s(char *dest, uint maxSize, char *src)
{
int length;
if (src == null)
{
length = 0;
}
else
{
char *end = src;
if (*src != 0)
{
do
{
end += 1;
} while (*end != 0);
}
length = (int)(end - src);
}
return 0 == memcpy_s(dest, maxSize << 1, src, (uint)(length * 2 + 2));
}
internal static unsafe void DestroyCriticalSection(ATL.CComCriticalSection *section)
{
}
/// <summary>
/// On failure the Win32 error is turned into an HRESULT the same way as HResultFromError, and on
/// success it returns 0.
/// </summary>
internal static unsafe int InitCriticalSection(ATL.CComCriticalSection *section)
{
uint error;
int result = 0;
if ((InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION *)section, 0u) == 0))
{
error = GetLastError();
result = ((int)(((int)error <= 0) ? error : error & 65535u | 2147942400u));
}
return result;
}
/// <summary>
/// The flag byte at offset 24 is set only when initialization succeeded.
/// </summary>
internal static unsafe int InitSafeDeleteCriticalSection(ATL.CComSafeDeleteCriticalSection *section)
{
int result = InitCriticalSection((ATL.CComCriticalSection *)(section));
if (result >= 0)
{
*(sbyte *)((byte *)(section)+24) = 1;
}
return result;
}
internal static int GetLastHResult()
{
uint error = GetLastError();
return ((int)(((int)error <= 0) ? error : error & 65535u | 2147942400u));
}
/// <summary>
/// Values that are zero or negative when read as int pass through unchanged. Otherwise the low 16
/// bits are OR-ed with 0x80070000, so 5 becomes 0x80070005.
/// </summary>
internal static int HResultFromError(uint nError)
{
return ((int)(((int)nError <= 0) ? nError : nError & 65535u | 2147942400u));
}
/// <summary>
/// Compares the GUID word by word against one fixed value and returns 1 on a match.
/// </summary>
internal static unsafe int IsUnknownInterfaceId(_GUID *rguid1)
{
int isEqual;
if (*(int *)(rguid1) == 0 && *(int *)((byte *)(rguid1)+4) == 0 && *(int *)((byte *)(rguid1)+8) == 192 && *(int *)((byte *)(rguid1)+12) == 1174405120)
{
isEqual = 1;
}
else
{
isEqual = 0;
}
return isEqual;
}
/// <summary>
/// The lock count lives at offset 8 and changes atomically. GetLockCount reads it without a
/// barrier, so its value can be out of date at once.
/// </summary>
internal static unsafe int IncrementLockCount(ATL.CAtlModule *module)
{
return InterlockedIncrement((int *)((byte *)(module)+8));
}
internal static unsafe int DecrementLockCount(ATL.CAtlModule *module)
{
return InterlockedDecrement((int *)((byte *)(module)+8));
}
internal static unsafe int GetLockCount(ATL.CAtlModule *module)
{
return *(int *)((byte *)(module)+8);
}
/// <summary>
/// Copies lp and writes each apostrophe twice, keeping the total within destSizeInChars - 1 chars
/// plus a terminator. For example "it's" with size 10 gives "it''s". A size of 0 writes nothing at
/// all, not even a terminator.
/// </summary>
internal static unsafe void CopyEscapingQuotes(char *lpDest, uint destSizeInChars, char *lp)
{
if (destSizeInChars != 0u)
{
uint count = 0u;
if (0u < destSizeInChars - 1u)
{
do
{
char current = *lp;
if (current == 0)
{
break;
}
*lpDest = current;
lpDest += 1;
if (*lp == 39)
{
count = count + 1u;
// The second apostrophe is dropped when it would not fit, but count still advances.
if (count < destSizeInChars - 1u)
{
*lpDest = (char)39;
lpDest += 1;
}
}
lp += 1;
count = count + 1u;
} while (count < destSizeInChars - 1u);
}
*lpDest = (char)0;
}
}
internal static unsafe void DestroyAtlModule(ATL._ATL_MODULE70 *module)
{
}
internal static unsafe int UpdateRegistryFromResourceD(ATL.CComModule *module, char *lpszRes, int bRegister, ATL._ATL_REGMAP_ENTRY *pMapEntries)
{
return -2147467259;
}
internal static unsafe int UpdateRegistryFromResourceD(ATL.CComModule *module, uint nResID, int bRegister, ATL._ATL_REGMAP_ENTRY *pMapEntries)
{
return -2147467259;
}
internal static unsafe int UpdateRegistryFromResourceS(ATL.CComModule *module, char *lpszRes, int bRegister, ATL._ATL_REGMAP_ENTRY *pMapEntries)
{
return bnu((ATL.CAtlModule *)(module), lpszRes, bRegister, pMapEntries);
}
internal static unsafe int UpdateRegistryFromResourceS(ATL.CComModule *module, uint nResID, int bRegister, ATL._ATL_REGMAP_ENTRY *pMapEntries)
{
return bnu((ATL.CAtlModule *)(module), nResID, bRegister, pMapEntries);
}
/// <summary>
/// Closes the key only if one is held, and clears the word at offset 4 either way. CloseRegKey does
/// the same but returns the close result, which is 0 when no key was held.
/// </summary>
internal static unsafe void ReleaseRegKey(ATL.CRegKey *regKey)
{
HKEY__ *key = (HKEY__ *)*(int *)(regKey);
if (key != null)
{
RegCloseKey(key);
*(int *)(regKey) = 0;
}
*(int *)((byte *)(regKey)+4) = 0;
}
internal static unsafe int CloseRegKey(ATL.CRegKey *regKey)
{
int result = 0;
HKEY__ *key = (HKEY__ *)*(int *)(regKey);
if (key != null)
{
result = ((int)(RegCloseKey(key)));
*(int *)(regKey) = 0;
}
*(int *)((byte *)(regKey)+4) = 0;
return result;
}
/// <summary>
/// The byte count includes the terminator, so "abc" writes 8 bytes. A null value returns 13 without
/// touching the registry.
/// </summary>
internal static unsafe int SetRegStringValue(ATL.CRegKey *regKey, char *pszValueName, char *pszValue, uint dwType)
{
if (pszValue == null)
{
return 13;
}
char *end = pszValue;
if (*pszValue != 0)
{
do
{
end += 1;
} while (*end != 0);
}
return ((int)(RegSetValueExW((HKEY__ *)*(int *)(regKey), pszValueName, 0u, dwType, (byte *)pszValue, (uint)((end - pszValue) * 2 + 2))));
}
/// <summary>
/// Walks the list entry by entry until an empty entry of length 1 is found, adding each entry's
/// chars plus terminator. For example "a\0bc\0\0" gives 2 + 3 + 1 = 6 chars, or 12 bytes, written
/// with type 7.
/// </summary>
internal static unsafe int SetRegMultiStringValue(ATL.CRegKey *regKey, char *pszValueName, char *pszValue)
{
if (pszValue == null)
{
return 13;
}
char *current = pszValue;
uint entryLength;
uint byteCount = 0u;
do
{
char *end = current;
if (*current != 0)
{
do
{
end += 1;
} while (*end != 0);
}
entryLength = (uint)((end - current) + 1);
current += entryLength;
byteCount = entryLength * 2u + byteCount;
} while (entryLength != 1u);
return ((int)(RegSetValueExW((HKEY__ *)*(int *)(regKey), pszValueName, 0u, 7u, (byte *)pszValue, byteCount)));
}
/// <summary>
/// A request below 100 is raised to 1000 chars, for example 50 becomes 1000 and allocates 2000
/// bytes. The struct holds position 0, the capacity and the buffer pointer, and the first char is
/// zeroed only if allocation succeeded.
/// </summary>
internal static unsafe ATL.CRegParser.CParseBuffer *ConstructParseBuffer(ATL.CRegParser.CParseBuffer *buffer, int nInitial)
{
int size;
if (!((nInitial < 100)))
{
size = nInitial;
}
else
{
size = 1000;
}
nInitial = size;
*(int *)(buffer) = 0;
*(int *)((byte *)(buffer)+4) = nInitial;
void *memory = AllocateArray(((uint)nInitial), 2u);
*(int *)((byte *)(buffer)+8) = (int)memory;
if (memory != null)
{
*(short *)(memory) = 0;
}
return buffer;
}
/// <summary>
/// Frees the char buffer from offset 8, which came from AllocateArray.
/// </summary>
internal static unsafe void DestroyParseBuffer(ATL.CRegParser.CParseBuffer *buffer)
{
CoTaskMemFree((void *)*(int *)((byte *)(buffer)+8));
}
internal static unsafe int QueryRegObjectInterface(ATL.CRegObject *regObject, _GUID *riid, void **ppvObject)
{
return -2147467263;
}
internal static unsafe uint AddRefRegObject(ATL.CRegObject *regObject)
{
return 1u;
}
internal static unsafe uint ReleaseRegObject(ATL.CRegObject *regObject)
{
return 0u;
}
/// <summary>
/// The critical section at offset 16 is held around the call on the expansion list at offset 4, so
/// it cannot run alongside other users of that lock.
/// </summary>
internal static unsafe int ClearRegObjectReplacements(ATL.CRegObject *regObject)
{
ATL.CRegObject *section = (ATL.CRegObject *)((byte *)(regObject)+16);
EnterCriticalSection((_RTL_CRITICAL_SECTION *)(section));
int result = bmo((ATL.CExpansionVector *)((byte *)(regObject)+4));
LeaveCriticalSection((_RTL_CRITICAL_SECTION *)(section));
return result;
}
/// <summary>
/// The switch is on the offset from '0'. 0 to 9 are digits, 17 to 22 are 'A' to 'F' (65 - 55 = 10)
/// and 49 to 54 are 'a' to 'f' (97 - 87 = 10). Any other char returns 0, the same as '0'.
/// </summary>
internal static byte HexDigitValue(char ch)
{
int offset = ch - 48;
switch (offset)
{
case 0:
case 1:
case 2:
case 3:
case 4:
case 5:
case 6:
case 7:
case 8:
case 9:
return ((byte)offset);
case 17:
case 18:
case 19:
case 20:
case 21:
case 22:
return ((byte)(ch - 55));
case 49:
case 50:
case 51:
case 52:
case 53:
case 54:
return ((byte)(ch - 87));
}
return 0;
}
}
