/*
 * Holds one printable sales-bill record as a flat set of settable properties. It carries bill
 * header, item line, batch, tax, payment, customer, shipping, broker, free-form and company fields
 * side by side. The class has no methods and does no validation. The only derived member is the
 * line total, computed from rate and quantity.
 */
using System;

namespace SalesExportToPurchaseImport
{
    /// <summary>
    /// Every property except total has a public setter, so a caller fills the record field by field
    /// and nothing checks that related fields agree.
    /// </summary>
    public class PrintSales_Bill
	{        
        public long billno { get; set; }
        /// <summary>
        /// Nullable, so a record can exist without a bill date and readers must handle null before
        /// formatting it.
        /// </summary>
        public Nullable<DateTime> billdt { get; set; }
        public string ref_no { get; set; }
        public string item_name { get; set; }
        public string item_code { get; set; }
        public string hsn_Code { get; set; }
        public string alias { get; set; }
        public string item_group_name { get; set; }
        public string packing { get; set; }
        public string unit_type { get; set; }
        /// <summary>
        /// Unlike the money fields, which are decimal, this is a float, so values read from it are
        /// binary floating point.
        /// </summary>
        public Nullable<float> unit_decimalpart { get; set; }
        public string batch_no { get; set; }
        public Nullable<DateTime> batch_date { get; set; }
        /// <summary>
        /// Batch and expiry dates are nullable independently of batch_no, so a batch number may
        /// come with no dates.
        /// </summary>
        public Nullable<DateTime> expire_date { get; set; }
        public Nullable<decimal> discount { get; set; }
        public Nullable<decimal> discount_per { get; set; }
        /// <summary>
        /// Quantity and rate are non-nullable and default to zero, so an unset record gives a total
        /// of zero instead of failing.
        /// </summary>
        public decimal qty { get; set; }
        public Nullable<decimal> qty_free { get; set; }
        public decimal rate { get; set; }
        /// <summary>
        /// Computed on every read and never stored, so changing rate or qty changes total at once.
        /// For example, rate 12.50 and qty 4 give 50.00. It ignores discount, qty_free and all tax
        /// fields.
        /// </summary>
        public decimal total
        {
            get
            {
                return rate * qty;
            }
        }
        /// <summary>
        /// Set by the caller, not derived, so nothing here keeps amount equal to total or to total
        /// minus discount.
        /// </summary>
        public decimal amount { get; set; }
        public decimal total_MRP_Tax_Amount { get; set; }
        public Nullable<decimal> tax_amt { get; set; }
        public Nullable<decimal> tax_per { get; set; }
        public Nullable<decimal> sec_tax_amt { get; set; }
        public Nullable<decimal> sec_tax_per { get; set; }
        /// <summary>
        /// Only a flag. No code in this class applies compound tax when combining tax_amt and
        /// sec_tax_amt.
        /// </summary>
        public bool compound_tax { get; set; }
        public Nullable<decimal> inter_tax_amt { get; set; }
        public Nullable<decimal> inter_tax_per { get; set; }
        public bool inter_compound_tax { get; set; }
        public Nullable<decimal> additional_tax_amt { get; set; }
        public Nullable<decimal> additional_tax_per { get; set; }
        public Nullable<decimal> additional_tax_qty_rate { get; set; }
        public Nullable<decimal> additional_tax_qty_amt { get; set; }
        /// <summary>
        /// Stored, not summed from the separate tax amounts, so it can disagree with them if they
        /// are filled inconsistently.
        /// </summary>
        public Nullable<decimal> total_tax_amt { get; set; }
        public Nullable<decimal> amount_taxable { get; set; }
        public Nullable<decimal> mrp { get; set; }
        /// <summary>
        /// Like the other bill-level totals, this is nullable and set by the caller, and nothing
        /// here totals the line amounts into it.
        /// </summary>
        public Nullable<decimal> net_amount { get; set; }
        public Nullable<decimal> cash_amt { get; set; }
        public Nullable<decimal> cheque_amt { get; set; }
        public Nullable<decimal> creditcard_amt { get; set; }
        public Nullable<decimal> round_amt { get; set; }
        public Nullable<decimal> other_charge { get; set; }
        public Nullable<decimal> Discount_NetAmount { get; set; }
        /// <summary>
        /// Plain text filled by the caller. Nothing here produces it from net_amount or keeps the
        /// two in step.
        /// </summary>
        public string inwords { get; set; }
        public Nullable<decimal> addOtherCharge_1 { get; set; }
        public Nullable<decimal> addOtherCharge_2 { get; set; }
        public Nullable<decimal> lessOtherCharge_1 { get; set; }
        public string cust_code { get; set; }
        public string cust_name { get; set; }
        public string cust_add1 { get; set; }
        public string cust_add2 { get; set; }
        public string cust_city { get; set; }
        public string cust_state { get; set; }
        public string cust_country { get; set; }
        public string cust_Phone { get; set; }
        public string cust_Email { get; set; }
        public string cust_fld1 { get; set; }
        public string cust_fld2 { get; set; }
        public string cust_fld3 { get; set; }
        public string cust_fld4 { get; set; }
        public string cust_fld5 { get; set; }
        public string cust_GSTin_no { get; set; }
        public Nullable<decimal> balance { get; set; }
        public string balance_Type { get; set; }
        public string type { get; set; }
        public string bill_type { get; set; }
        public string prefix { get; set; }
        public string cust_ship_to_name { get; set; }
        public string cust_ship_to_add1 { get; set; }
        public string cust_ship_to_add2 { get; set; }
        public string cust_ship_to_city { get; set; }
        public string cust_ship_to_state { get; set; }
        public string cust_ship_to_country { get; set; }
        public string cust_ship_to_Phone { get; set; }
        public Nullable<DateTime> shipped_date { get; set; }
        public Nullable<DateTime> order_date { get; set; }
        public Nullable<DateTime> required_date { get; set; }
        public string ship_via { get; set; }
        public Nullable<decimal> counter_cash_received { get; set; }
        public Nullable<decimal> counter_cash_returned { get; set; }
        /// <summary>
        /// The date stays nullable whatever enable_dueDate holds, so a true flag may come with a
        /// null date.
        /// </summary>
        public Nullable<DateTime> due_Date { get; set; }
        public bool enable_dueDate { get; set; }
        /// <summary>
        /// The flag and tax_included_amt are separate fields, and no code here links them or
        /// adjusts rate when tax is included.
        /// </summary>
        public bool tax_included { get; set; }
        public Nullable<decimal> tax_included_amt { get; set; }
        public string brokerge_name { get; set; }
        public string brokerge_phone { get; set; }
        public string fld1 { get; set; }
        public string fld2 { get; set; }
        public string fld3 { get; set; }
        public string fld4 { get; set; }
        public string fld5 { get; set; }
        public string splfld1 { get; set; }
        public string splfld2 { get; set; }
        public string splfld3 { get; set; }
        public string splfld4 { get; set; }
        public string splfld5 { get; set; }
        public string header_fld1 { get; set; }
        public string header_fld2 { get; set; }
        public string header_fld3 { get; set; }
        public string header_fld4 { get; set; }
        public string header_fld5 { get; set; }
        public string header_fld6 { get; set; }
        public string header_fld7 { get; set; }
        public string header_fld8 { get; set; }
        public string header_fld9 { get; set; }
        public string header_fld10 { get; set; }
        public string item_fld1 { get; set; }
        public string item_fld2 { get; set; }
        public string item_fld3 { get; set; }
        public string item_fld4 { get; set; }
        public string item_fld5 { get; set; }
        public string item_MFG_By { get; set; }
        public string company_name { get; set; }
        public string company_add1 { get; set; }
        public string company_add2 { get; set; }
        public string company_add3 { get; set; }
        public string company_Phone { get; set; }
        public string company_Email { get; set; }
        /// <summary>
        /// Raw image bytes, which may be null when no logo is set, so readers must check before
        /// decoding.
        /// </summary>
        public byte[] company_logo { get; set; }
        public string company_pano { get; set; }
        public string company_it_no { get; set; }
        public string company_tin_no { get; set; }
        public string Properator { get; set; }
        public string company_fld1 { get; set; }
        public string company_fld2 { get; set; }
        public string company_fld3 { get; set; }
        public string company_fld4 { get; set; }
        public string company_fld5 { get; set; }
        public string Summary_note { get; set; }
        public string Payment_Type { get; set; }
        public Nullable<decimal> Amount_Paid { get; set; }
        /// <summary>
        /// Not computed from net_amount and Amount_Paid. The caller supplies both values.
        /// </summary>
        public Nullable<decimal> Due_amount { get; set; }
        /// <summary>
        /// Defaults to false when never set, like every other bool here.
        /// </summary>
        public bool credit_account { get; set; }
	}
}
