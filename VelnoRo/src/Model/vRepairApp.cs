using System;

namespace VelnoRo.Model
{
    public class vRepairApp
    {
        public Guid? school_id { get; set; }
        public Guid? repair_type_id { get; set; }
        public string breakdown_reason { get; set; }
        public DateTime? app_date { get; set; }
        public Guid? employee_id { get; set; }
        public Guid? storage_id { get; set; }
        public int? storage_category { get; set; }
        public string equipment_code { get; set; }
        public int? is_hardware_failure { get; set; }
    }
}
