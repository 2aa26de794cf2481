/*
 * Declares a grade lookup by section, and a class lookup from names plus a supplied class list.
 */
using VelnoRo.Model;
using System.Collections.Generic;

namespace VelnoRo.LocalDB.IServices
{
    public interface ILearningSectionService
    {
        List<CommonItem> GetGradeList(string section);
        List<vClassFull> GetClassList(string gradeName, string classFullName, List<vClassList> lsClass);
    }
}
