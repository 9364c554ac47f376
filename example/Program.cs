using System;
using WelraVan;
using WelraVan.Stubs;

static class Program
{
    static void Main()
    {
        ComObjectStandIn dialog = new ComObjectStandIn(typeof(__xnDialogs).GUID);
        __xnDialogs_Event dialogEvents = dialog.Events<__xnDialogs_Event>();
        __xnDialogs_WMCommandEventHandler wmCommand = (int hDlg, ref int wParam, ref int lParam) =>
        {
            Console.WriteLine("WMCommand: hDlg {0}, wParam {1}, lParam {2}", hDlg, wParam, lParam);
            wParam = 100;
            lParam = 200;
        };
        __xnDialogs_InitDialogEventHandler initDialog = hDlg => Console.WriteLine("InitDialog: hDlg {0}", hDlg);
        __xnDialogs_FileChangeEventHandler fileChange = hDlg => Console.WriteLine("FileChange: hDlg {0}", hDlg);
        __xnDialogs_FolderChangeEventHandler folderChange = hDlg => Console.WriteLine("FolderChange: hDlg {0}", hDlg);
        __xnDialogs_DialogOKEventHandler dialogOK = (ref bool bCancel) =>
        {
            Console.WriteLine("DialogOK: bCancel {0}", bCancel);
            bCancel = true;
        };
        __xnDialogs_TypeChangeEventHandler typeChange = hDlg => Console.WriteLine("TypeChange: hDlg {0}", hDlg);
        __xnDialogs_DialogCloseEventHandler dialogClose = () => Console.WriteLine("DialogClose");
        dialogEvents.WMCommand += wmCommand;
        dialogEvents.InitDialog += initDialog;
        dialogEvents.FileChange += fileChange;
        dialogEvents.FolderChange += folderChange;
        dialogEvents.DialogOK += dialogOK;
        dialogEvents.TypeChange += typeChange;
        dialogEvents.DialogClose += dialogClose;

        object[] command = { 7, 1, 2 };
        dialog.Raise(1, command);
        Console.WriteLine("back at the object: wParam {0}, lParam {1}", command[1], command[2]);
        dialog.Raise(2, new object[] { 7 });
        dialog.Raise(3, new object[] { 7 });
        dialog.Raise(4, new object[] { 7 });
        object[] ok = { false };
        dialog.Raise(5, ok);
        Console.WriteLine("back at the object: bCancel {0}", ok[0]);
        dialog.Raise(6, new object[] { 7 });
        dialog.Raise(7, new object[0]);

        dialogEvents.WMCommand -= wmCommand;
        dialogEvents.InitDialog -= initDialog;
        dialogEvents.FileChange -= fileChange;
        dialogEvents.FolderChange -= folderChange;
        dialogEvents.DialogOK -= dialogOK;
        dialogEvents.TypeChange -= typeChange;
        dialogEvents.DialogClose -= dialogClose;
        Console.WriteLine("dialog after the removes: {0} connections, {1} references", dialog.Connections, dialog.References);

        ComObjectStandIn timer = new ComObjectStandIn(typeof(__xnTimer).GUID);
        __xnTimer_Event timerEvents = timer.Events<__xnTimer_Event>();
        int ticks = 0;
        __xnTimer_OnTimerEventHandler onTimer = () => ticks++;
        timerEvents.OnTimer += onTimer;
        timerEvents.OnTimer += onTimer;
        for (int i = 0; i < 3; i++) { timer.Raise(1, new object[0]); }
        Console.WriteLine("OnTimer twice, 3 ticks: {0} calls", ticks);
        timerEvents.OnTimer -= onTimer;
        for (int i = 0; i < 3; i++) { timer.Raise(1, new object[0]); }
        Console.WriteLine("one handler removed, 3 more ticks: {0} calls", ticks);
        ((IDisposable)timerEvents).Dispose();
        Console.WriteLine("timer after Dispose: {0} connections, {1} references", timer.Connections, timer.References);
    }
}
