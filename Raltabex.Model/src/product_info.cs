/*
 * Holds one product record as plain properties: id, sort number, product type with a separate
 * description string, full and small picture paths, a picture description, and record times. The
 * setters store values unchanged, so Product_Type_Desc is never derived from Product_Type inside
 * this class.
 */
using System;

namespace Raltabex.Model
{
    /// <summary>
    /// 产品信息
    /// </summary>
    public class product_info
    {
        public product_info()
        { }
        #region Model
        /// <summary>
        /// Product_Type holds an AppEnum.ProductType value (1 to 4) as a plain int; nothing here
        /// rejects other numbers.
        /// </summary>
        private int _product_id;
        private int _sort_id;
        private int _product_type;
        /// <summary>
        /// This can be filled from AppEnum.GetProductType(Product_Type); for example, 1 gives
        /// MoonCake's Description text and an undefined 7 gives "UNKNOWN". This class does not fill
        /// it itself.
        /// </summary>
        private string _product_type_desc;
        private string _picture_path;
        /// <summary>
        /// This is a second image path beside _picture_path, and the two are independent strings.
        /// </summary>
        private string _picture_min_path;
        private string _picture_desc;
        private DateTime _create_time;
        private DateTime _last_change_time;

        public int Product_Id
        {
            set { _product_id = value; }
            get { return _product_id; }
        }
        public int Sort_Id
        {
            set { _sort_id = value; }
            get { return _sort_id; }
        }
        public int Product_Type
        {
            set { _product_type = value; }
            get { return _product_type; }
        }
        public string Product_Type_Desc
        {
            set { _product_type_desc = value; }
            get { return _product_type_desc; }
        }
        public string Picture_Path
        {
            set { _picture_path = value; }
            get { return _picture_path; }
        }
        public string Picture_Min_Path
        {
            set { _picture_min_path = value; }
            get { return _picture_min_path; }
        }
        public string Picture_Desc
        {
            set { _picture_desc = value; }
            get { return _picture_desc; }
        }
        public DateTime Create_Time
        {
            set { _create_time = value; }
            get { return _create_time; }
        }
        public DateTime Last_Change_Time
        {
            set { _last_change_time = value; }
            get { return _last_change_time; }
        }
        #endregion Model

    }
}
