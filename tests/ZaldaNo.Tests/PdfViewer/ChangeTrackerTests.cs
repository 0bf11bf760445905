/*
 * Exercises the PDF viewer's ChangeTracker undo/redo stack with the commands it records: form
 * field edits, annotation add/remove and ink erasure. Each test registers commands, drives Undo
 * and Redo on the tracker, and checks both the affected objects and the tracker's state:
 * CanUndo/CanRedo notifications, UndoStack and RedoStack contents, and IsBulkFormChangeInProgress.
 * Callbacks passed into commands act as the viewer, changing plain lists so the tests can see what
 * undo and redo applied. One theory calls a command's Redo and Undo directly, without a tracker,
 * for each form field kind.
 */
using System.Collections.ObjectModel;
using Syncfusion.Maui.PdfViewer;
using Xunit;

namespace ZaldaNo.Tests.PdfViewer
{
    public class ChangeTrackerTests
    {
        [Fact]
        public void FormFieldEdit_UndoesAndRedoesThroughTheTracker()
        {
            var tracker = new ChangeTracker();
            var field = new TextFormField { Text = "new" };
            var changes = new List<string>();
            // Each notification is logged together with the value of the property it names at that
            // moment, so the expected list checks both event order and flag values.
            tracker.PropertyChanged += (s, e) => changes.Add(e.PropertyName + "=" + (e.PropertyName == "CanUndo" ? tracker.CanUndo : tracker.CanRedo));

            tracker.RegisterChange(new FormFieldEditCommand(new FormFieldChangeRecord(field, "old", "new")));
            tracker.Undo();
            Assert.Equal("old", field.Text);
            tracker.Redo();
            Assert.Equal("new", field.Text);

            // Trace: registering sets CanUndo true; undo empties the undo stack (CanUndo false)
            // and fills redo (CanRedo true); redo empties redo (CanRedo false) and refills undo
            // (CanUndo true).
            Assert.Equal(new[] { "CanUndo=True", "CanUndo=False", "CanRedo=True", "CanRedo=False", "CanUndo=True" }, changes);
        }

        [Fact]
        public void NewChange_ClearsRedo_AndUndoWithNothingToUndoDoesNothing()
        {
            var tracker = new ChangeTracker();
            var field = new TextFormField();
            tracker.RegisterChange(new FormFieldEditCommand(new FormFieldChangeRecord(field, "", "a")));
            tracker.Undo();
            // The second undo finds the undo stack empty; it must not throw and must leave the
            // redo entry from the first undo in place.
            tracker.Undo();
            Assert.True(tracker.CanRedo);

            // Registering a new change after an undo discards the pending redo entry.
            tracker.RegisterChange(new FormFieldEditCommand(new FormFieldChangeRecord(field, "", "b")));

            Assert.False(tracker.CanRedo);
            Assert.Empty(tracker.RedoStack);
            // Redo with an empty redo stack must leave the single undo entry untouched.
            tracker.Redo();
            Assert.Single(tracker.UndoStack);
        }

        [Fact]
        public void ChangeRegisteredWhileUndoingOrRedoing_IsNotRecorded()
        {
            var tracker = new ChangeTracker();
            var annotations = new List<Annotation>();
            var ink = new InkAnnotation(new List<List<float>> { new List<float> { 1, 1, 5, 5 } }, 1);
            // These local functions record changes the way the viewer does: each add or remove
            // registers the opposite command, so undo and redo call back into code that tries to
            // register again.
            void Remove(Annotation a) { annotations.Remove(a); tracker.RegisterChange(new AnnotationAddRemoveCommand(a, Add, Remove)); }
            void Add(Annotation a) { annotations.Add(a); tracker.RegisterChange(new AnnotationAddRemoveCommand(a, Remove, Add)); }

            Add(ink);
            // Undo runs Remove, whose RegisterChange must be ignored while the undo is running; if
            // it were recorded, the undo stack would not be empty here.
            tracker.Undo();
            Assert.Empty(annotations);
            Assert.Empty(tracker.UndoStack);
            // Redo runs Add, which also tries to register; afterwards the stacks must show only
            // the original entry moved back.
            tracker.Redo();

            Assert.Same(ink, Assert.Single(annotations));
            Assert.Single(tracker.UndoStack);
            Assert.Empty(tracker.RedoStack);
        }

        [Fact]
        public void AddRemoveOfSeveral_HandsTheListToTheCallbacks()
        {
            var tracker = new ChangeTracker();
            var shown = new List<Annotation>();
            var group = new List<Annotation> { new CircleAnnotation(new Microsoft.Maui.Graphics.RectF(0, 0, 5, 5), 1), new CircleAnnotation(new Microsoft.Maui.Graphics.RectF(9, 9, 5, 5), 1) };
            shown.AddRange(group);
            // With the list overload the callbacks receive the whole group, so undo removes both
            // circles in one call and redo re-adds them in their original order.
            tracker.RegisterChange(new AnnotationAddRemoveCommand(group, l => shown.RemoveAll(l.Contains), l => shown.AddRange(l)));

            tracker.Undo();
            Assert.Empty(shown);
            tracker.Redo();
            Assert.Equal(group, shown);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void BulkFormEdit_IsSeenByListenersOnlyWhileItsUndoRuns(bool bulk)
        {
            var tracker = new ChangeTracker();
            var record = new FormFieldChangeRecord(new TextFormField(), "a", "b");
            // The list constructor makes a bulk command and the single-record constructor does
            // not; both wrap the same record.
            var command = bulk ? new FormFieldEditCommand(new List<FormFieldChangeRecord> { record }) : new FormFieldEditCommand(record);
            tracker.RegisterChange(command);
            bool? seen = null;
            // The flag is read when Undo raises CanRedo, so it shows whether the bulk flag is set
            // while the undo is still in progress.
            tracker.PropertyChanged += (s, e) => { if (e.PropertyName == "CanRedo") seen = tracker.IsBulkFormChangeInProgress; };

            tracker.Undo();

            Assert.Equal(bulk, seen);
            // Once Undo has returned, the flag must be cleared in both cases.
            Assert.False(tracker.IsBulkFormChangeInProgress);
        }

        /// <summary>
        /// Rows hold the field, old value, new value, an optional property name and a reader for
        /// the value the command should set. With no property name, a checkbox takes a bool into
        /// IsChecked and an int into CheckedIndex; IsHidden is set by name.
        /// </summary>
        public static TheoryData<FormField, object, object, string, Func<FormField, object>> FieldKinds => new()
        {
            { new CheckboxFormField(), false, true, null, f => ((CheckboxFormField)f).IsChecked },
            { new CheckboxFormField(), 0, 2, null, f => ((CheckboxFormField)f).CheckedIndex },
            { new CheckboxFormField(), false, true, "IsHidden", f => f.IsHidden },
            { new RadioButtonFormField(), "yes", "no", null, f => ((RadioButtonFormField)f).SelectedItem },
            { new ComboBoxFormField(), "gas", "power", null, f => ((ComboBoxFormField)f).SelectedItem },
            { new ListBoxFormField(), new ObservableCollection<string> { "a" }, new ObservableCollection<string> { "b" }, null, f => ((ListBoxFormField)f).SelectedItems },
        };

        [Theory]
        [MemberData(nameof(FieldKinds))]
        public void FormFieldEdit_SetsTheValueOfEachFieldKind(FormField field, object oldValue, object newValue, string propertyName, Func<FormField, object> read)
        {
            // A null property name selects the three-argument record, so the target property comes
            // from the field kind and value alone.
            var record = propertyName == null ? new FormFieldChangeRecord(field, oldValue, newValue) : new FormFieldChangeRecord(field, oldValue, newValue, propertyName);
            var command = new FormFieldEditCommand(record);

            command.Redo();
            Assert.Equal(newValue, read(field));
            command.Undo();
            Assert.Equal(oldValue, read(field));
            // Setting IsHidden by name must leave the check state alone, so IsChecked stays false.
            if (field is CheckboxFormField checkbox && propertyName == "IsHidden")
                Assert.False(checkbox.IsChecked);
        }

        [Fact]
        public void InkErase_UndoBringsBackTheFullyErasedInkAndRedoTakesItOffThePageAgain()
        {
            var tracker = new ChangeTracker();
            var cut = new InkAnnotation(new List<List<float>> { new List<float> { 0, 0, 10, 10, 20, 20 } }, 1f);
            var gone = new InkAnnotation(new List<List<float>> { new List<float> { 50, 50, 60, 60 } }, 1f);
            // oldValues holds the very list instances the annotations start with, so the
            // Assert.Same checks below prove undo restores those references and not copies.
            var oldValues = new List<List<List<float>>> { cut.PointsCollection, gone.PointsCollection };
            // After the erase, cut keeps only its first segment and gone has no strokes left,
            // which makes gone fully erased.
            var newValues = new List<List<List<float>>> { new List<List<float>> { new List<float> { 0, 0, 10, 10 } }, new List<List<float>>() };
            var boundsBefore = cut.Bounds;
            // The page after the erase, with the viewer's callbacks: undo adds to it, redo removes.
            var page = new List<Annotation> { cut };
            // The annotations are put into their erased state before the command is registered,
            // because the command only records an erase that has already happened.
            cut.PointsCollection = newValues[0];
            gone.PointsCollection = newValues[1];
            // The add and remove callbacks handle the fully erased ink: undo appends gone after
            // cut on the page, and redo takes it off again.
            tracker.RegisterChange(new InkErasedCommand(new List<InkAnnotation> { cut, gone }, oldValues, newValues, page.Add, a => page.Remove(a)));

            tracker.Undo();

            Assert.Same(oldValues[0], cut.PointsCollection);
            Assert.Equal(boundsBefore, cut.Bounds);
            Assert.Equal(new Annotation[] { cut, gone }, page);
            tracker.Redo();
            Assert.Same(newValues[0], cut.PointsCollection);
            // The remaining points span 0 to 10, and the expected rect reaches one unit past them
            // on every side: x and y are −1, and width and height are 12.
            Assert.Equal(new Microsoft.Maui.Graphics.RectF(-1, -1, 12, 12), cut.Bounds);
            Assert.Equal(new Annotation[] { cut }, page);
        }
    }
}
