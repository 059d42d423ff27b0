/*
 * Lists active employees, checking those currently designatable, and reports which of them the
 * user changed. SetEmployeeList fills the items from the employee DAO and records the employees it
 * checked in originCheckedList. GetChangedEmployeeList compares the current checked items with
 * that record by employee code, so SetEmployeeList must run first.
 */
using System.Collections.Generic;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Shops.Controls
{
    /// <summary>
    /// 指名可否指定用チェックリストコントロールです。
    /// </summary>
    public class EmployeeDesignateCheckedList : EmployeeCheckedList
    {
        /// <summary>
        /// 指名可能なのスタッフの元のリストです。
        /// </summary>
        private List<Employee> originCheckedList = new List<Employee>();

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public EmployeeDesignateCheckedList()
        {
        }

        /// <summary>
        /// スタッフのリストを設定します。
        /// </summary>
        public void SetEmployeeList()
        {
            // Loads without calling Initialize on the DAO.
            this.SetEmployeeList(false);
        }

        /// <summary>
        /// スタッフのリストを設定します。
        /// </summary>
        /// <param name="initialize">キャッシュを再取得する場合はtrue</param>
        public void SetEmployeeList(bool initialize)
        {
            EmployeeDao employeeDao = EmployeeDao.Create();
            if (initialize)
            {
                // Initialize runs only on request and before the list is read.
                employeeDao.Initialize();
            }
            IList<Employee> list = employeeDao.GetEmployeeList();

            //Itemsのクリア
            this.Items.Clear();
            // The snapshot is cleared together with Items, so it matches the shown list; if the
            // DAO returns null, both stay empty.
            this.originCheckedList.Clear();
            if (list == null)
                return;

            bool isDesignate;
            foreach (Employee employee in list)
            {
                // Inactive employees are neither shown nor recorded, so they never appear in the
                // changed list.
                if (employee.ActiveKind.IsActive())
                {
                    isDesignate = employee.DesignateKind.IsDesignate();
                    this.Items.Add(employee, isDesignate);
                    if (isDesignate)
                    {
                        this.originCheckedList.Add(employee);
                    }
                }
            }
        }

        /// <summary>
        /// 指名可否に変更があったスタッフのリストを返します。
        /// </summary>
        /// <returns>指名可否に変更があったスタッフのリスト</returns>
        public List<Employee> GetChangedEmployeeList()
        {
            // Computes the symmetric difference by employee code, listing newly checked employees
            // first and then those unchecked since loading; for example, if A and B were checked
            // at load and B and C are checked now, the result is C then A.
            List<Employee> changedEmployeeList = new List<Employee>();

            //変更があった者を取得
            bool isAdd;
            foreach (Employee checkedEmployee in this.CheckedItems)
            {
                isAdd = true;
                foreach (Employee originCheckedEmployee in this.originCheckedList)
                {
                    if (checkedEmployee.EmployeeCode == originCheckedEmployee.EmployeeCode)
                    {
                        isAdd = false;
                        break;
                    }
                }
                if (isAdd)
                {
                    changedEmployeeList.Add(checkedEmployee);
                }
            }
            // The second pass finds employees that were checked at load but are no longer checked.
            foreach (Employee originCheckedEmployee in this.originCheckedList)
            {
                isAdd = true;
                foreach (Employee checkedEmployee in this.CheckedItems)
                {
                    if (originCheckedEmployee.EmployeeCode == checkedEmployee.EmployeeCode)
                    {
                        isAdd = false;
                        break;
                    }
                }
                if (isAdd)
                {
                    changedEmployeeList.Add(originCheckedEmployee);
                }
            }

            return changedEmployeeList;
        }

    }
}
