/*
 * Holds one job posting record as plain properties over private fields: the posting's text fields,
 * its publish time, an effective-duration value, a job number, and creation and last-change times.
 * Every setter stores its value unchanged, so any rule linking fields is up to the callers.
 */
using System;

namespace Raltabex.Model
{
    /// <summary>
    /// 职位表
    /// </summary>
    public class job_info
    {
        public job_info()
        { }
        #region Model
        private int _job_id;
        private string _job_position;
        private string _job_address;
        private string _job_treatment;
        private DateTime _publish_time;
        /// <summary>
        /// This is stored as a DateTime rather than a TimeSpan, so it holds a point in time.
        /// Nothing in this class compares it with _publish_time.
        /// </summary>
        private DateTime _effective_duration;
        private string _job_requirement;
        private DateTime _create_time;
        private DateTime _last_change_time;
        /// <summary>
        /// This is a plain int that reads 0 when unset, and no range is enforced.
        /// </summary>
        private int _job_number;

        public int Job_Id
        {
            set { _job_id = value; }
            get { return _job_id; }
        }
        public string Job_Position
        {
            set { _job_position = value; }
            get { return _job_position; }
        }
        public string Job_Address
        {
            set { _job_address = value; }
            get { return _job_address; }
        }
        public string Job_Treatment
        {
            set { _job_treatment = value; }
            get { return _job_treatment; }
        }
        public DateTime Publish_Time
        {
            set { _publish_time = value; }
            get { return _publish_time; }
        }
        public DateTime Effective_Duration
        {
            set { _effective_duration = value; }
            get { return _effective_duration; }
        }
        public string Job_Requirement
        {
            set { _job_requirement = value; }
            get { return _job_requirement; }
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
        public int Job_Number
        {
            set { _job_number = value; }
            get { return _job_number; }
        }
        #endregion Model

    }
}
