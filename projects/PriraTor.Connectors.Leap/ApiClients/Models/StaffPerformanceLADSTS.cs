/*
 * Holds a staff member's hours and ex-tax amounts for today, the week and the month, each paired
 * with budget figures. Every value is a nullable double. Nothing here computes one value from
 * another, so period values and totals stay exactly as they were received or set.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Runtime.Serialization;
    
    [DataContract]
    public class StaffPerformanceLADSTS
    {
        /// <summary>
        /// Each metric is left out on write only when it is null; a recorded 0 hours is kept,
        /// because the default of double? is null rather than zero.
        /// </summary>
        [DataMember(Name = "HoursToday", EmitDefaultValue = false)]	
        public double? HoursToday { get; set; }		
        [DataMember(Name = "HoursWeek", EmitDefaultValue = false)]	
        public double? HoursWeek { get; set; }		
        [DataMember(Name = "HoursMonth", EmitDefaultValue = false)]	
        public double? HoursMonth { get; set; }		
        [DataMember(Name = "AmountExTaxToday", EmitDefaultValue = false)]	
        public double? AmountExTaxToday { get; set; }		
        [DataMember(Name = "AmountExTaxWeek", EmitDefaultValue = false)]	
        public double? AmountExTaxWeek { get; set; }		
        [DataMember(Name = "AmountExTaxMonth", EmitDefaultValue = false)]	
        public double? AmountExTaxMonth { get; set; }		
        [DataMember(Name = "BudgetHoursToday", EmitDefaultValue = false)]	
        public double? BudgetHoursToday { get; set; }		
        [DataMember(Name = "BudgetHoursWeek", EmitDefaultValue = false)]	
        public double? BudgetHoursWeek { get; set; }		
        [DataMember(Name = "BudgetHoursMonth", EmitDefaultValue = false)]	
        public double? BudgetHoursMonth { get; set; }		
        /// <summary>
        /// The WeekTotal and MonthTotal budget keys are separate fields from BudgetHoursWeek and
        /// BudgetHoursMonth, and nothing here sums the period values into them.
        /// </summary>
        [DataMember(Name = "BudgetHoursWeekTotal", EmitDefaultValue = false)]	
        public double? BudgetHoursWeekTotal { get; set; }		
        [DataMember(Name = "BudgetHoursMonthTotal", EmitDefaultValue = false)]	
        public double? BudgetHoursMonthTotal { get; set; }		
        /// <summary>
        /// The budget amounts follow the same layout as the budget hours: three period fields
        /// followed by two total fields.
        /// </summary>
        [DataMember(Name = "BudgetAmountExTaxToday", EmitDefaultValue = false)]	
        public double? BudgetAmountExTaxToday { get; set; }		
        [DataMember(Name = "BudgetAmountExTaxWeek", EmitDefaultValue = false)]	
        public double? BudgetAmountExTaxWeek { get; set; }		
        [DataMember(Name = "BudgetAmountExTaxMonth", EmitDefaultValue = false)]	
        public double? BudgetAmountExTaxMonth { get; set; }		
        [DataMember(Name = "BudgetAmountExTaxWeekTotal", EmitDefaultValue = false)]	
        public double? BudgetAmountExTaxWeekTotal { get; set; }		
        [DataMember(Name = "BudgetAmountExTaxMonthTotal", EmitDefaultValue = false)]	
        public double? BudgetAmountExTaxMonthTotal { get; set; }		
    }
}
