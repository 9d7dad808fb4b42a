// Stand-in for the host program's department / location helpers of editors, written from the add-in's calls.
using System;
using System.Linq;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    // An editor with department, department number and location combo boxes.
    public interface ILocationAndDepartmentHandler
    {
        BrariVanLabeledComboBox DepartmentComboBox { get; }

        BrariVanLabeledComboBox DepartmentNumberComboBox { get; }

        BrariVanLabeledComboBox LocationComboBox { get; }

        LocationInfoCollection LocationInfoCollection { get; set; }

        DepartmentInfoCollection DepartmentInfoCollection { get; set; }

        DepartmentNumberInfoCollection DepartmentNumberInfoCollection { get; set; }

        EventHandler DepartmentChanged { get; }

        EventHandler DepartmentNumberChanged { get; }

        void DisconnectSelectedIndexChangedEventHandlers();

        void ConnectSelectedIndexChangedEventHandlers();
    }

    public static class AdministrationHelperMethods
    {
        public static void BindDepartmentInfos(ILocationAndDepartmentHandler handler)
        {
            handler.DepartmentInfoCollection = AdministrationAddIn.Instance.DataCache.DepartmentInfos;
            handler.DepartmentComboBox.DataSource = handler.DepartmentInfoCollection;
        }

        public static void BindDepartmentNumberInfos(ILocationAndDepartmentHandler handler)
        {
            handler.DepartmentNumberInfoCollection = AdministrationAddIn.Instance.DataCache.DepartmentNumberInfos;
            handler.DepartmentNumberComboBox.DataSource = handler.DepartmentNumberInfoCollection;
        }

        public static void BindLocationInfos(ILocationAndDepartmentHandler handler)
        {
            handler.LocationInfoCollection = AdministrationAddIn.Instance.DataCache.LocationInfos;
            handler.LocationComboBox.DataSource = handler.LocationInfoCollection;
        }

        // Locations may be added from the location combo box by technicians with the right.
        public static void SetUpDepartmentLocationComboBoxsForAddOnTheFly(ILocationAndDepartmentHandler handler)
        {
            handler.LocationComboBox.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyLocation;
            var createLocation = AdministrationAddIn.Instance.AdministrationModule.Commands["NewLocation"] as CreateEntityCommand;
            if (createLocation != null)
            {
                handler.LocationComboBox.CreateEntityCommand = createLocation;
            }
        }

        // Empty values take the user's: the location, the department, and then the department number of that department.
        public static void UpdateDepartmentAndLocation(LocationInfo userLocation, DepartmentInfo userDepartment,
            ref LocationInfo location, ref DepartmentInfo department, ref DepartmentNumberInfo departmentNumber,
            ILocationAndDepartmentHandler handler)
        {
            if (location == null && userLocation != null)
            {
                location = FindOrAdd(handler.LocationInfoCollection, userLocation);
            }
            if (department == null && userDepartment != null)
            {
                department = FindOrAdd(handler.DepartmentInfoCollection, userDepartment);
                UpdateDepartmentNumberAfterDepartmentChanged(department, ref departmentNumber, handler);
            }
        }

        // The department number follows the department: kept when it belongs to it, else its first number (or none).
        public static void UpdateDepartmentNumberAfterDepartmentChanged(DepartmentInfo department, ref DepartmentNumberInfo departmentNumber,
            ILocationAndDepartmentHandler handler)
        {
            if (department == null)
            {
                departmentNumber = null;
                return;
            }
            if (departmentNumber != null && departmentNumber.DepartmentId == department.Id)
            {
                return;
            }
            var numbers = handler.DepartmentNumberInfoCollection;
            departmentNumber = numbers == null ? null : numbers.FirstOrDefault(number => number.DepartmentId == department.Id);
        }

        // The department follows the department number: the number's department, when it has one.
        public static void UpdateDepartmentAfterDepartmentNumberChanged(ref DepartmentInfo department, DepartmentNumberInfo departmentNumber,
            ILocationAndDepartmentHandler handler)
        {
            if (departmentNumber == null || !departmentNumber.DepartmentId.HasValue)
            {
                return;
            }
            int departmentId = departmentNumber.DepartmentId.Value;
            var departments = handler.DepartmentInfoCollection;
            DepartmentInfo found = departments == null ? null : departments.FirstOrDefault(d => d.Id == departmentId);
            if (found != null)
            {
                department = found;
            }
        }

        private static T FindOrAdd<T>(System.ComponentModel.BindingList<T> list, T value) where T : class
        {
            if (list == null)
            {
                return value;
            }
            T found = list.FirstOrDefault(item => item.Equals(value));
            if (found == null)
            {
                list.Add(value);
                found = value;
            }
            return found;
        }
    }
}
