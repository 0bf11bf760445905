/*
 * Undoes and redoes an eraser action across several ink annotations by swapping each annotation's
 * point lists between snapshots taken before and after the erase. The three lists run in parallel:
 * entry i of oldValues and newValues belongs to inkAnnotations[i], so both need at least as many
 * entries as there are annotations. An annotation whose after snapshot is empty was erased
 * completely, so it is also passed to the redo callback on redo and to the undo callback on undo.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
namespace Syncfusion.Maui.PdfViewer
{
    internal class InkErasedCommand : IChangeCommand
    {
        private List<InkAnnotation>? inkAnnotations;
        /// <summary>
        /// Each entry is one annotation's complete PointsCollection.
        /// </summary>
        private List<List<List<float>>>? oldValues;
        private List<List<List<float>>>? newValues;
        private Action<Annotation>? annotationUndoCallBack;
        private Action<Annotation>? annotationRedoCallBack;

        public InkErasedCommand(List<InkAnnotation>? inkAnnotations, List<List<List<float>>>? oldValues, List<List<List<float>>>? newValues, Action<Annotation>? annotationUndoCallBack, Action<Annotation>? annotationRedoCallBack)
        {
            this.inkAnnotations = inkAnnotations;
            this.oldValues = oldValues;
            this.newValues = newValues;
            this.annotationUndoCallBack = annotationUndoCallBack;
            this.annotationRedoCallBack = annotationRedoCallBack;
        }

        [RequiresUnreferencedCode("The Redo method is not trim compatible")]
        public void Redo()
        {
            // i advances alongside the foreach, pairing each annotation with its own snapshot.
            int i = 0;
            if (inkAnnotations != null)
            {
                foreach (InkAnnotation annotation in inkAnnotations)
                {
                    annotation.PointsCollection = newValues![i];
                    if (newValues![i].Count == 0)
                    {
                        annotationRedoCallBack?.Invoke(annotation);
                    }

                    i++;
                }
            }
        }

        [RequiresUnreferencedCode("The Undo method is not trim compatible")]
        public void Undo()
        {
            int i = 0;
            if (inkAnnotations != null)
            {
                foreach (InkAnnotation annotation in inkAnnotations)
                {
                    annotation.PointsCollection = oldValues![i];
                    // Undo also tests newValues, not oldValues, so the undo callback fires for
                    // exactly the annotations that triggered the redo callback.
                    if (newValues![i].Count == 0)
                    {
                        annotationUndoCallBack?.Invoke(annotation);
                    }                    

                    i++;
                }
            }
        }
    }
}
