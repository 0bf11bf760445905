using System;
using System.Collections.Generic;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Specifies the annotation add and remove change operation.
    /// </summary>
    internal class AnnotationAddRemoveCommand : IChangeCommand
    {
        /// <summary>
        /// Defines the undo action callback.
        /// </summary>
        private Action<Annotation>? annotationUndoCallBack;

        /// <summary>
        /// Defines the redo action callback.
        /// </summary>
        private Action<Annotation>? annotationRedoCallBack;

        /// <summary>
        /// Defines the undo action callback.
        /// </summary>
        private Action<List<Annotation>>? annotationsUndoCallBack;

        /// <summary>
        /// Defines the redo action callback.
        /// </summary>
        private Action<List<Annotation>>? annotationsRedoCallBack;

        /// <summary>
        /// Defines the annotation.
        /// </summary>
        private Annotation? annotation;

        /// <summary>
        /// Defines the annotations.
        /// </summary>
        private List<Annotation>? annotations;

        /// <summary>
        /// Initializes a new instance of the <see cref="AnnotationAddRemoveCommand"/> class.
        /// </summary>
        /// <param name="annotation">The annotation.</param>
        /// <param name="undoCallBackAction">The undo action callback.</param>
        /// <param name="redoCallBackAction">The redo action callback.</param>
        internal AnnotationAddRemoveCommand(Annotation? annotation, Action<Annotation> undoCallBackAction, Action<Annotation> redoCallBackAction)
        {
            // A null annotation makes Undo and Redo do nothing for this command.
            this.annotation = annotation;
            this.annotationUndoCallBack = undoCallBackAction;
            this.annotationRedoCallBack = redoCallBackAction;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AnnotationAddRemoveCommand"/> class.
        /// </summary>
        /// <param name="annotations">The annotations.</param>
        /// <param name="undoCallBackAction">The undo action callback.</param>
        /// <param name="redoCallBackAction">The redo action callback.</param>
        internal AnnotationAddRemoveCommand(List<Annotation> annotations, Action<List<Annotation>> undoCallBackAction, Action<List<Annotation>> redoCallBackAction)
        {
            this.annotations = annotations;
            this.annotationsUndoCallBack = undoCallBackAction;
            this.annotationsRedoCallBack = redoCallBackAction;
        }

        /// <summary>
        /// The operation that will be performed when redo occurs.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.RequiresUnreferencedCode("The Redo method is not trim compatible")]
        public void Redo()
        {
            // The single-annotation form takes priority. The list callbacks run only when no
            // single annotation was given.
            if (this.annotation != null && this.annotationRedoCallBack != null)
                this.annotationRedoCallBack(this.annotation);
            else if (this.annotations != null && this.annotationsRedoCallBack != null)
                this.annotationsRedoCallBack(this.annotations);
        }

        /// <summary>
        /// The operation that will be performed when undo occurs.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.RequiresUnreferencedCode("The Undo method is not trim compatible")]
        public void Undo()
        {
            if (this.annotation != null && this.annotationUndoCallBack != null)
                this.annotationUndoCallBack(this.annotation);
            else if (this.annotations != null && this.annotationsUndoCallBack != null)
                this.annotationsUndoCallBack(this.annotations);
        }
    }
}
