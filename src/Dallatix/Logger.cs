/*
 * Shows log text in a WinForms ListBox from any thread. Write adds to the current line and
 * WriteLine adds and then ends it. ListBoxLogger keeps the open line's text and index, and
 * ThreadSaveListBox runs list changes on the list box's thread through Invoke. For example,
 * Write("Checking: ") followed by WriteLine("OK") gives one item, "Checking: OK".
 */
namespace Dallatix {
  using System;
  using System.IO;
  using System.Windows.Forms;


 public abstract class Logger {


    public abstract void Write(String Text);


    public abstract void WriteLine(String Text);


    /// <summary>
    /// Reads to the end of the stream and passes each line to WriteLine, so every line becomes its
    /// own closed item.
    /// </summary>
    public void WriteStream(StreamReader sr) {
      while (!sr.EndOfStream) {
        WriteLine(sr.ReadLine());
      }
    }


  }



  /// <summary>
  /// Each changing method checks InvokeRequired, and if it is true, calls itself again through
  /// Invoke, which waits until the list box's thread has run it.
  /// </summary>
  internal class ThreadSaveListBox {


    private ListBox listBox;


    public ThreadSaveListBox(ListBox listBox) {
      this.listBox = listBox;
    }


    public void Clear() {
      if (listBox.InvokeRequired) {
        listBox.Invoke(new Action(() => { Clear(); }));
        return;
      }
      listBox.Items.Clear();
    }


    public void AddItem(String Item) {
      if (listBox.InvokeRequired) {
        listBox.Invoke(new Action<String>((s) => { AddItem(s); }), Item);
        return;
      }      
      listBox.Items.Add(Item);
    }


    public void SetItem(int Index, String Item) {
      if (listBox.InvokeRequired) {
        listBox.Invoke(new Action<int, String>((i,s) => { SetItem(i,s); }), Index, Item);
        return;
      }
      listBox.Items[Index] = Item;
    }


    public void RemoveAt(int Index) {
      if (listBox.InvokeRequired) {
        listBox.Invoke(new Action<int>((i) => { RemoveAt(i); }), Index);
        return;
      }
      listBox.Items.RemoveAt(Index);
    }


    public int GetItemCount() {
      return listBox.Items.Count;
    }


    public void SetSelectedIndex(int Index) {
      if (listBox.InvokeRequired) {
        listBox.Invoke(new Action<int>((i) => { SetSelectedIndex(i); }), Index);
        return;
      }
      listBox.SelectedIndex = Index;
    }


  }



  public class ListBoxLogger : Logger {


    /// <summary>
    /// Box is used for the InvokeRequired check in Add, and listBox for the changes themselves.
    /// </summary>
    private ListBox Box;
    private ThreadSaveListBox listBox;
    private String Line;
    // Index of the open line, -1 while none is open.
    private int LineIndex;


    public ListBoxLogger(ListBox listBox) {
      Box = listBox;
      this.listBox = new ThreadSaveListBox(listBox);
      LineIndex = -1;
    }


    // The open line is shared by every thread that logs, so it only changes on the list box's
    // thread.
    private void Add(String Text, bool EndLine) {
      // Add then runs entirely on the list box's thread, so the wrapper calls inside it find
      // InvokeRequired false and act directly.
      if (Box.InvokeRequired) {
        Box.Invoke(new Action<String, bool>(Add), Text, EndLine);
        return;
      }
      // With no open line, a new item is appended; its index is the item count before the add.
      if (LineIndex < 0) {
        Line = Text;
        LineIndex = listBox.GetItemCount();
        listBox.AddItem(Line);
      } else {
        // With a line open, the text is appended and the item is overwritten in place.
        Line += Text;
        listBox.SetItem(LineIndex, Line);
      }
      listBox.SetSelectedIndex(LineIndex);
      // Closing the line makes the next Add start a new item, even when Text is empty.
      if (EndLine) {
        LineIndex = -1;
      }
    }


    public override void Write(String Text) {
      Add(Text, false);
    }


    public override void WriteLine(String Text) {
      Add(Text, true);
    }


    public void NewLine() {
      WriteLine("");
    }


    /// <summary>
    /// Resetting LineIndex stops a later Write from overwriting an index that no longer exists once
    /// the items are cleared.
    /// </summary>
    public void Clear() {
      LineIndex = -1;
      listBox.Clear();
    }


  }


}
