/*
 * Turns a school-section name into the grade labels it spans, and lays out a grade's class slots
 * for display by merging numbered slots with the class records the caller passes in. GetGradeList
 * looks the name up in the fixed table built by GetSectionList, then runs that section's integer
 * range through NumberToGrade. GetClassList builds DefaultClassNum numbered slots and fills each
 * one from matching entries of lsClass, removing those entries from the caller's list. It then
 * appends whatever entries of the same grade are left. No database is touched; all data comes from
 * constants and the arguments.
 */
using VelnoRo.LocalDB.IServices;
using VelnoRo.Model;
using System;
using System.Collections.Generic;
using System.Linq;
namespace VelnoRo.LocalDB
{
    public class LearningSectionService: ILearningSectionService
    {
        /// <summary>
        /// Returns one CommonItem per integer from startIndex to endIndex inclusive, with only name
        /// set. A section with startIndex 1 and endIndex 5 gives five items, for 1 to 5. The entry
        /// running from -3 to 0 gives four. An unknown name gives an empty list.
        /// </summary>
        public List<VelnoRo.Model.CommonItem> GetGradeList(string section)
        {
            List<VelnoRo.Model.CommonItem> result = new List<CommonItem>();

            // SingleOrDefault would throw on two matches, but the names in GetSectionList are
            // distinct, so this gives the one match or null. Equals here is an ordinal,
            // case-sensitive comparison, and a null section matches nothing.
            VelnoRo.Model.LearningSection learning = GetSectionList().Where(p => p.name.Equals(section)).SingleOrDefault();
            if (learning != null)
            {
                for (int i = learning.startIndex; i <= learning.endIndex; i++)
                {
                    VelnoRo.Model.CommonItem temp = new CommonItem();
                    temp.name = this.NumberToGrade(i);
                    result.Add(temp);
                }
            }

            return result;
        }
        /// <summary>
        /// Returns slots numbered 1 to DefaultClassNum for gradeName, followed by the leftover
        /// entries of that grade from lsClass. lsClass is changed in place: every entry that fills
        /// a numbered slot is removed from it, so the caller's list loses those entries. A class is
        /// the current one when gradeName plus its class name equals classFullName, and it then
        /// gets TCount -1.
        /// </summary>
        public List<VelnoRo.Model.vClassFull> GetClassList(string gradeName, string classFullName, List<VelnoRo.Model.vClassList> lsClass)
        {
            List<VelnoRo.Model.vClassFull> result = new List<vClassFull>();
            string className = "";
            VelnoRo.Model.vClassFull temp = null;
            int defaultClassNum = this.DefaultClassNum();
            for (int i = 1; i <= defaultClassNum; i++)
            {
                // Slot names have the form "(n)班", so for i = 3 this is "(3)班". An entry fills the
                // slot only if its ClassName matches that text exactly.
                className = "(" + i.ToString() + ")班";
                List<VelnoRo.Model.vClassList> removeList = lsClass.Where(p => p.GradeName.Equals(gradeName) && p.ClassName.Equals(className)).ToList();
                // When several entries match, the first one supplies ID, room and TCount, and all
                // of them are removed below.
                if (removeList.Count > 0)
                {
                    temp = new VelnoRo.Model.vClassFull();
                    temp.ID = removeList[0].ClassID;
                    temp.GradeName = gradeName;
                    temp.ClassName = className;
                    temp.ClassRoomID = removeList[0].RoomID;
                    temp.ClassRoomName = removeList[0].ClassRoomName;
                    // The current class gets TCount -1 in place of its stored count, and that
                    // value picks the Text suffix below.
                    if (classFullName.Equals(gradeName + className))
                    {
                        temp.TCount = -1;
                    }
                    else
                    {
                        temp.TCount = removeList[0].TCount;
                    }
                    temp.Sort = i.ToString();
                    // Text gets one suffix for the current class (TCount -1) and a different one
                    // when TCount is positive. It gets no suffix when TCount is zero or any other
                    // negative value.
                    if (temp.TCount == -1)
                    {
                        temp.Text = className + "(当前)";
                    }
                    else if (temp.TCount > 0)
                    {
                        temp.Text = className + "(已装)";
                    }
                    else
                    {
                        temp.Text = className;
                    }
                    result.Add(temp);

                    // Removing the matched entries keeps them out of the leftover pass after the
                    // loop.
                    foreach (VelnoRo.Model.vClassList item in removeList)
                    {
                        lsClass.Remove(item);
                    }
                }
                else
                {
                    // An unfilled slot has no ID or classroom. It is still added, so each grade
                    // always lists all DefaultClassNum numbers.
                    temp = new VelnoRo.Model.vClassFull();
                    temp.GradeName = gradeName;
                    temp.ClassName = className;
                    if (classFullName.Equals(gradeName + className))
                    {
                        temp.TCount = -1;
                        temp.Text = className + "(当前)";
                    }
                    else
                    {
                        temp.TCount = 0;
                        temp.Text = className;
                    }
                    temp.Sort = i.ToString();
                    result.Add(temp);
                }
            }

            // The entries left here belong to this grade but matched no "(n)班" slot, for example a
            // number above 15 or a name written another way.
            List<VelnoRo.Model.vClassList> lsOtherClass = lsClass.Where(p => p.GradeName.Equals(gradeName)).ToList();
            foreach (VelnoRo.Model.vClassList item in lsOtherClass)
            {
                temp = new VelnoRo.Model.vClassFull();
                temp.ID = item.ClassID;
                temp.GradeName = item.GradeName;
                temp.ClassName = item.ClassName;
                temp.ClassRoomID = item.RoomID;
                temp.ClassRoomName = item.ClassRoomName;
                if (classFullName.Equals(item.GradeName + item.ClassName))
                {
                    temp.TCount = -1;
                    temp.Text = item.ClassName + "(当前)";
                }
                else
                {
                    temp.TCount = item.TCount;
                    temp.Text = item.ClassName;
                }
                // Sort is empty for these entries, unlike the numbered slots. Their Text gets the
                // current-class suffix only, never the positive-count suffix.
                temp.Sort = "";
                result.Add(temp);
            }
            return result;
        }



        /// <summary>
        /// Builds a new list on each call. Ranges overlap between sections, and the numbers run
        /// from -3 to 12, matching the cases in NumberToGrade.
        /// </summary>
        private List<LearningSection> GetSectionList()
        {
            List<LearningSection> result = new List<LearningSection>();
            LearningSection section = new LearningSection();
            section.name = "幼儿园";
            section.startIndex = -3;
            section.endIndex = 0;
            result.Add(section);

            section = new LearningSection();
            section.name = "小学五年制";
            section.startIndex = 1;
            section.endIndex = 5;
            result.Add(section);

            section = new LearningSection();
            section.name = "小学六年制";
            section.startIndex = 1;
            section.endIndex = 6;
            result.Add(section);

            section = new LearningSection();
            section.name = "初中三年制";
            section.startIndex = 7;
            section.endIndex = 9;
            result.Add(section);

            section = new LearningSection();
            section.name = "高中三年制";
            section.startIndex = 10;
            section.endIndex = 12;
            result.Add(section);

            section = new LearningSection();
            section.name = "完全中学";
            section.startIndex = 7;
            section.endIndex = 12;
            result.Add(section);

            section = new LearningSection();
            section.name = "九年制";
            section.startIndex = 1;
            section.endIndex = 9;
            result.Add(section);

            section = new LearningSection();
            section.name = "十二年制";
            section.startIndex = 1;
            section.endIndex = 12;
            result.Add(section);

            return result;
        }

        /// <summary>
        /// Maps a grade number to its label. Any value outside -3 to 12 matches no case and returns
        /// string.Empty.
        /// </summary>
        private string NumberToGrade(int number)
        {
            string grade = string.Empty;
            switch (number)
            {
                case -3:
                    grade = "小小班";
                    break;
                case -2:
                    grade = "小班";
                    break;
                case -1:
                    grade = "中班";
                    break;
                case 0:
                    grade = "大班";
                    break;
                case 1:
                    grade = "一年级";
                    break;
                case 2:
                    grade = "二年级";
                    break;
                case 3:
                    grade = "三年级";
                    break;
                case 4:
                    grade = "四年级";
                    break;
                case 5:
                    grade = "五年级";
                    break;
                case 6:
                    grade = "六年级";
                    break;
                case 7:
                    grade = "七年级";
                    break;
                case 8:
                    grade = "八年级";
                    break;
                case 9:
                    grade = "九年级";
                    break;
                case 10:
                    grade = "高一";
                    break;
                case 11:
                    grade = "高二";
                    break;
                case 12:
                    grade = "高三";
                    break;
            }
            return grade;
        }

        /// <summary>
        /// The number of numbered class slots that GetClassList produces for every grade.
        /// </summary>
        private int DefaultClassNum()
        {
            return 15;
        }
    }
}
