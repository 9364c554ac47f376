using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WelraVan.Stubs;
using Xunit;

namespace WelraVan.Tests
{
    public class EventProviderTests
    {
        readonly List<string> calls = new List<string>();
        readonly ComObjectStandIn dialog = new ComObjectStandIn(typeof(__xnDialogs).GUID);
        readonly ComObjectStandIn timer = new ComObjectStandIn(typeof(__xnTimer).GUID);

        [Fact]
        public void DialogEventsReachTheirOwnHandlersAndRefValuesGoBack()
        {
            __xnDialogs_Event events = dialog.Events<__xnDialogs_Event>();
            events.WMCommand += (int hDlg, ref int wParam, ref int lParam) =>
            {
                calls.Add("WMCommand " + hDlg + " " + wParam + " " + lParam);
                wParam = 10;
                lParam = 20;
            };
            events.InitDialog += hDlg => calls.Add("InitDialog " + hDlg);
            events.FileChange += hDlg => calls.Add("FileChange " + hDlg);
            events.FolderChange += hDlg => calls.Add("FolderChange " + hDlg);
            events.DialogOK += (ref bool bCancel) =>
            {
                calls.Add("DialogOK " + bCancel);
                bCancel = true;
            };
            events.TypeChange += hDlg => calls.Add("TypeChange " + hDlg);
            events.DialogClose += () => calls.Add("DialogClose");

            object[] command = { 1, 2, 3 };
            object[] ok = { false };
            dialog.Raise(1, command);
            dialog.Raise(2, new object[] { 4 });
            dialog.Raise(3, new object[] { 5 });
            dialog.Raise(4, new object[] { 6 });
            dialog.Raise(5, ok);
            dialog.Raise(6, new object[] { 7 });
            dialog.Raise(7, new object[0]);

            Assert.Equal(new[] { "WMCommand 1 2 3", "InitDialog 4", "FileChange 5", "FolderChange 6", "DialogOK False", "TypeChange 7", "DialogClose" }, calls);
            Assert.Equal(new object[] { 1, 10, 20 }, command);
            Assert.Equal(true, ok[0]);
        }

        [Fact]
        public void RemoveDetachesTheFirstEqualHandlerAndTheLastReleasesTheConnectionPoint()
        {
            __xnDialogs_Event events = dialog.Events<__xnDialogs_Event>();
            __xnDialogs_InitDialogEventHandler handler = hDlg => calls.Add("InitDialog");
            events.InitDialog += handler;
            events.InitDialog += handler;
            dialog.Raise(2, new object[] { 1 });
            Assert.Equal(2, calls.Count);

            events.InitDialog -= handler;
            dialog.Raise(2, new object[] { 1 });
            Assert.Equal(3, calls.Count);
            Assert.Equal(1, dialog.Connections);
            Assert.NotEqual(0, dialog.References);

            events.InitDialog -= handler;
            Assert.Equal(0, dialog.Connections);
            Assert.Equal(0, dialog.References);

            events.InitDialog += handler;
            dialog.Raise(2, new object[] { 1 });
            Assert.Equal(4, calls.Count);
            Assert.Equal(1, dialog.Connections);
        }

        [Fact]
        public void OnTimerReachesEachHandlerOnceATickUntilItsLastRemove()
        {
            __xnTimer_Event events = timer.Events<__xnTimer_Event>();
            __xnTimer_OnTimerEventHandler first = () => calls.Add("first");
            __xnTimer_OnTimerEventHandler second = () => calls.Add("second");
            events.OnTimer += first;
            events.OnTimer += second;
            timer.Raise(1, new object[0]);
            Assert.Equal(new[] { "first", "second" }, calls);

            events.OnTimer -= first;
            events.OnTimer -= second;
            timer.Raise(1, new object[0]);
            Assert.Equal(2, calls.Count);
            Assert.Equal(0, timer.Connections);
            Assert.Equal(0, timer.References);
        }

        [Fact]
        public void DisposeUnadvisesEverySinkAndReleasesTheConnectionPoint()
        {
            __xnDialogs_Event dialogEvents = dialog.Events<__xnDialogs_Event>();
            dialogEvents.FileChange += hDlg => calls.Add("FileChange");
            dialogEvents.DialogClose += () => calls.Add("DialogClose");
            __xnTimer_Event timerEvents = timer.Events<__xnTimer_Event>();
            timerEvents.OnTimer += () => calls.Add("OnTimer");
            timerEvents.OnTimer += () => calls.Add("OnTimer");

            ((IDisposable)dialogEvents).Dispose();
            ((IDisposable)timerEvents).Dispose();
            Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { dialog.Connections, dialog.References, timer.Connections, timer.References });

            dialogEvents.DialogClose += () => calls.Add("DialogClose");
            timerEvents.OnTimer += () => calls.Add("OnTimer");
            dialog.Raise(7, new object[0]);
            timer.Raise(1, new object[0]);
            Assert.Equal(new[] { "DialogClose", "OnTimer" }, calls);
        }

        [Fact]
        public void RemovingAHandlerNeverAddedAndDisposingUnusedChangeNothing()
        {
            __xnDialogs_Event events = dialog.Events<__xnDialogs_Event>();
            __xnDialogs_TypeChangeEventHandler added = hDlg => calls.Add("TypeChange");
            events.TypeChange -= added;
            ((IDisposable)events).Dispose();

            events.TypeChange += added;
            events.TypeChange -= hDlg => calls.Add("other");
            events.FolderChange -= hDlg => calls.Add("other");
            dialog.Raise(6, new object[] { 1 });
            Assert.Equal(new[] { "TypeChange" }, calls);
            Assert.Equal(1, dialog.Connections);
        }

        [Fact]
        public void AddThrowsWhenTheObjectHasNoSuchConnectionPoint()
        {
            ComObjectStandIn other = new ComObjectStandIn(typeof(__xnTimer).GUID);
            __xnDialogs_Event events = other.Events<__xnDialogs_Event>();

            Assert.Throws<COMException>(() => events.DialogClose += () => calls.Add("DialogClose"));
            Assert.Equal(0, other.Connections);
        }
    }
}
