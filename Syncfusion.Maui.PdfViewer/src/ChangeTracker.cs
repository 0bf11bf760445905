using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Specifies the change tracker for annotations.
    /// </summary>
    internal class ChangeTracker : INotifyPropertyChanged
    {
        /// <summary>
        /// The undo stack.
        /// </summary>
        internal Stack<IChangeCommand> UndoStack = new Stack<IChangeCommand>();

        /// <summary>
        /// The redo stack.
        /// </summary>
        internal Stack<IChangeCommand> RedoStack = new Stack<IChangeCommand>();

        /// <summary>
        /// Whether an undo operation is possible.
        /// </summary>
        private bool canUndo;

        /// <summary>
        /// Whether a redo operation is possible.
        /// </summary>
        private bool canRedo;

        /// <summary>
        /// This is true while a command is being undone or redone. RegisterChange ignores new
        /// commands during that time, so the property setters a command triggers do not record
        /// themselves.
        /// </summary>
        internal bool UndoRedoOperationInProgress { get; set; }

        /// <summary>
        /// Occurs when any property changed.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Gets or sets a value indicating whether an undo operation is possible.
        /// </summary>
        /// <value><c>true</c> if undo is possible; otherwise, <c>false</c>.</value>
        internal bool CanUndo
        {
            get
            {
                return canUndo;
            }

            set
            {
                if (canUndo != value)
                {
                    canUndo = value;
                    this.OnPropertyChanged(nameof(this.CanUndo));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a redo operation is possible.
        /// </summary>
        /// <value><c>true</c> if redo is possible; otherwise, <c>false</c>.</value>
        internal bool CanRedo
        {
            get
            {
                return canRedo;
            }

            set
            {
                if (canRedo != value)
                {
                    canRedo = value;
                    this.OnPropertyChanged(nameof(this.CanRedo));
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether bulk annotation edit changes are going on.
        /// E.g Creating an annotation where multiple edits going on simultaneously.
        /// </summary>
        /// <value><c>true</c> if this instance is bulk form change in progress; otherwise, <c>false</c>.</value>
        internal bool IsBulkFormChangeInProgress { get; private set; }

        /// <summary>
        /// On the Annotation change occurs.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        private void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Undoes the most recently recorded change.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.RequiresUnreferencedCode("The Undo method is not trim compatible")]
        internal void Undo()
        {
            if (this.CanUndo)
            {
                // The flag must be set before Undo runs, because the command's setters may call
                // RegisterChange and would otherwise clear the redo stack.
                this.UndoRedoOperationInProgress = true;

                // Get the recorded change command on top of the stack and Undo this operation.
                IChangeCommand changeCommand = this.UndoStack.Pop();

                // Bulk edit is true when multiple form field changes are recorded in the same command,
                // so that undo/redo is handled with a single command per user interaction.
                FormFieldEditCommand? formEditCommand = changeCommand as FormFieldEditCommand;
                // Listeners can read this flag during the command's own setter events to treat the
                // whole group as one interaction. It is reset only after the flags are updated.
                this.IsBulkFormChangeInProgress = formEditCommand != null && formEditCommand.IsBulkEdit;

                changeCommand.Undo();

                // Add it to the redo stack.
                this.RedoStack.Push(changeCommand);
                // If changeCommand.Undo throws, these flags are not reset and the command is in
                // neither stack.
                this.UndoRedoOperationInProgress = false;

                // Update the state of the can undo and can redo flags.
                this.UpdateCanUndo();
                this.UpdateCanRedo();
                this.IsBulkFormChangeInProgress = false;
            }
        }

        /// <summary>
        /// This mirrors Undo: the top redo command is popped, reapplied, and pushed back onto the
        /// undo stack.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.RequiresUnreferencedCode("The Redo method is not trim compatible")]
        internal void Redo()
        {
            if (this.CanRedo)
            {
                this.UndoRedoOperationInProgress = true;

                IChangeCommand changeCommand = this.RedoStack.Pop();

                // Bulk edit is true when multiple form field changes are recorded in the same command,
                // so that undo/redo is handled with a single command per user interaction.
                FormFieldEditCommand? formEditCommand = changeCommand as FormFieldEditCommand;
                this.IsBulkFormChangeInProgress = formEditCommand != null && formEditCommand.IsBulkEdit;

                changeCommand.Redo();
                this.UndoStack.Push(changeCommand);
                this.UndoRedoOperationInProgress = false;

                // Update the state of the can undo and can redo flags.
                this.UpdateCanRedo();
                this.UpdateCanUndo();
                this.IsBulkFormChangeInProgress = false;
            }
        }

        /// <summary>
        /// Update the state of canUndo from the undo stack.
        /// </summary>
        private void UpdateCanUndo()
        {
            this.CanUndo = this.UndoStack.Count > 0;
        }

        /// <summary>
        /// Update the state of canRedo from the redo stack.
        /// </summary>
        private void UpdateCanRedo()
        {
            this.CanRedo = this.RedoStack.Count > 0;
        }

        /// <summary>
        /// Record the change while the annotation is modified.
        /// </summary>
        /// <param name="command">The change command.</param>
        internal void RegisterChange(IChangeCommand command)
        {
            if (!this.UndoRedoOperationInProgress)
            {
                this.UndoStack.Push(command);
                // Any new change makes the redo history invalid, so the redo stack is cleared.
                this.RedoStack.Clear();

                this.UpdateCanUndo();
                this.UpdateCanRedo();
            }
        }

        /// <summary>
        /// Clears the undo and redo stacks
        /// </summary>
        internal void ClearStacks()
        {
            this.UndoStack.Clear();
            this.RedoStack.Clear();
            this.UpdateCanUndo();
            this.UpdateCanRedo();
        }
    }
}
