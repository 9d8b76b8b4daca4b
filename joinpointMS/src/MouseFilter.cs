/*
 * Attaches a NativeWindow to every nested child control lying within giEdge pixels of the form's
 * client edges; SetEdge changes that margin for later scans.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static Module1;

public class MouseFilter : NativeWindow
{
	private Form gForm;

    private static int giEdge = 6;

    public MouseFilter(Form form, Control child)
    {
	    gForm = form;
	    IntPtr childHandle = child.Handle;
	    // Reading child.Handle creates the handle if needed; AssignHandle then routes that
	    // window's messages through this instance.
	    AssignHandle(childHandle);
	    GC.KeepAlive(this);
    }

    public static void SetEdge(int iEdge)
    {
	    giEdge = iEdge;
    }

    public static void SubClassChildren(Form win, Control.ControlCollection ctrls)
    {
	    int i;
	    Control ctrl = null;
	    var displayRect = default(Rectangle);
	    MouseFilter wndProc = null;

	    for (i = 0; i < ctrls.Count; i++)
	    {
		    ctrl = ctrls[i];
		    displayRect = ctrl.DisplayRectangle;
		    // Maps the control into the form's client coordinates, so nested controls share one
		    // frame.
		    var bounds = win.RectangleToClient(ctrl.RectangleToScreen(displayRect));

		    // With edge 6 and client width 400, a right edge of 396 exceeds 394, so it is hooked.
		    if ((bounds.Left < giEdge || bounds.Right > win.ClientSize.Width-giEdge) || 
			    (bounds.Top < giEdge || bounds.Bottom > win.ClientSize.Height-giEdge))
		    {
			    wndProc = new MouseFilter(win, ctrl);
		    }

		    // Recurses even when the parent is not hooked.
		    SubClassChildren(win, ctrl.Controls);
	    }
    }
}
