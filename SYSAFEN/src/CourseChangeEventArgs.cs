/*
 * Carries the lesson number and state that LessonChangeTimer passes to its change events; a
 * CourseIndex of 0 marks the notice that no lesson remains today.
 */
using System;

namespace SYSAFEN
{
    public class CourseChangeEventArgs:EventArgs
    {

        private int _courseIndex = 0;

        public int CourseIndex
        {
            get { return _courseIndex; }
            set { _courseIndex = value; }
        }

        private VelnoRo.Model.ClassNodeStatus _classStatus;

        public VelnoRo.Model.ClassNodeStatus ClassStatus
        {
            get { return _classStatus; }
            set { _classStatus = value; }
        }
    }
}
