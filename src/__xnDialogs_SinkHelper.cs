using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// Each subscription gets its own sink instance, which COM calls back on. Only one of its
    /// delegate fields is set, so the other callbacks do nothing.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __xnDialogs_SinkHelper : __xnDialogs
    {
        /// <summary>
        /// wParam and lParam are passed by reference, so a handler's changes to them go back to the
        /// COM caller.
        /// </summary>
        public void WMCommand(int hDlg, ref int wParam, ref int lParam)
        {
            if (m_WMCommandDelegate != null) { m_WMCommandDelegate(hDlg, ref wParam, ref lParam); }
        }
    
        public void InitDialog(int hDlg)
        {
            if (m_InitDialogDelegate != null) { m_InitDialogDelegate(hDlg); }
        }
    
        public void FileChange(int hDlg)
        {
            if (m_FileChangeDelegate != null) { m_FileChangeDelegate(hDlg); }
        }
    
        public void FolderChange(int hDlg)
        {
            if (m_FolderChangeDelegate != null) { m_FolderChangeDelegate(hDlg); }
        }
    
        /// <summary>
        /// Setting bCancel in the handler is passed back to the COM caller through the ref
        /// parameter.
        /// </summary>
        public void DialogOK(ref bool bCancel)
        {
            if (m_DialogOKDelegate != null) { m_DialogOKDelegate(ref bCancel); }
        }
    
        public void TypeChange(int hDlg)
        {
            if (m_TypeChangeDelegate != null) { m_TypeChangeDelegate(hDlg); }
        }
    
        public void DialogClose()
        {
            if (m_DialogCloseDelegate != null) { m_DialogCloseDelegate(); }
        }
    
        /// <summary>
        /// The cookie stays 0 until the event provider stores the value that Advise returns.
        /// </summary>
        internal __xnDialogs_SinkHelper()
        {
            m_dwCookie = 0;
            m_WMCommandDelegate = null;
            m_InitDialogDelegate = null;
            m_FileChangeDelegate = null;
            m_FolderChangeDelegate = null;
            m_DialogOKDelegate = null;
            m_TypeChangeDelegate = null;
            m_DialogCloseDelegate = null;
        }
    
        public __xnDialogs_WMCommandEventHandler m_WMCommandDelegate;
        public __xnDialogs_InitDialogEventHandler m_InitDialogDelegate;
        public __xnDialogs_FileChangeEventHandler m_FileChangeDelegate;
        public __xnDialogs_FolderChangeEventHandler m_FolderChangeDelegate;
        public __xnDialogs_DialogOKEventHandler m_DialogOKDelegate;
        public __xnDialogs_TypeChangeEventHandler m_TypeChangeDelegate;
        public __xnDialogs_DialogCloseEventHandler m_DialogCloseDelegate;
        /// <summary>
        /// The Advise cookie for this sink. Unadvise needs it to detach exactly this sink.
        /// </summary>
        public int m_dwCookie;
    }
}
