-- Raltabex Web: schema and seed data (MariaDB / MySQL, utf8mb4)
SET NAMES utf8mb4;

CREATE TABLE home_page_picture (
  Home_Page_Id INT AUTO_INCREMENT PRIMARY KEY,
  Sort_Id INT NOT NULL DEFAULT 0,
  Picture_Path VARCHAR(255),
  Picture_Des VARCHAR(255),
  Page_Content TEXT,
  Create_Time DATETIME,
  Last_Change_Time DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE job_info (
  Job_Id INT AUTO_INCREMENT PRIMARY KEY,
  Job_Position VARCHAR(100),
  Job_Address VARCHAR(200),
  Job_Treatment VARCHAR(200),
  Publish_Time DATETIME,
  Effective_Duration DATETIME,
  Job_Requirement TEXT,
  Create_Time DATETIME,
  Last_Change_Time DATETIME,
  Job_Number INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE menu_info (
  Menu_Id INT AUTO_INCREMENT PRIMARY KEY,
  Parent_Id INT NOT NULL DEFAULT 0,
  Menu_Name VARCHAR(50),
  Depth INT NOT NULL DEFAULT 1,
  Page_Url VARCHAR(200)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE news_center (
  New_Center_Id INT AUTO_INCREMENT PRIMARY KEY,
  New_Type INT NOT NULL,
  New_Title VARCHAR(200),
  New_Author VARCHAR(50),
  New_Content MEDIUMTEXT,
  Create_Time DATETIME,
  Last_Change_Time DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE page_info (
  Page_Id INT AUTO_INCREMENT PRIMARY KEY,
  Page_Name VARCHAR(50),
  Page_Title VARCHAR(100),
  Page_Url VARCHAR(200),
  Page_Content MEDIUMTEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE product_info (
  Product_Id INT AUTO_INCREMENT PRIMARY KEY,
  Sort_Id INT NOT NULL DEFAULT 0,
  Product_Type INT NOT NULL,
  Product_Type_Desc VARCHAR(50),
  Picture_Path VARCHAR(255),
  Picture_Min_Path VARCHAR(255),
  Picture_Desc VARCHAR(255),
  Create_Time DATETIME,
  Last_Change_Time DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE resume_info (
  Resume_Id INT AUTO_INCREMENT PRIMARY KEY,
  Job_Id INT NOT NULL,
  User_Name VARCHAR(50),
  Sex VARCHAR(10),
  Birthday DATETIME,
  Marital_Status VARCHAR(10),
  University VARCHAR(100),
  Education VARCHAR(20),
  Professional VARCHAR(100),
  Graduation_Time DATETIME,
  TelePhone VARCHAR(50),
  Email VARCHAR(100),
  Contact_Address VARCHAR(200),
  Ability_Level TEXT,
  Personal_Resume TEXT,
  Create_Time DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE user_info (
  User_Id INT AUTO_INCREMENT PRIMARY KEY,
  Login_Name VARCHAR(50) NOT NULL,
  Password VARCHAR(64),
  User_Name VARCHAR(50),
  Register_Time DATETIME,
  Last_Login_Time DATETIME,
  Last_Login_IP VARCHAR(50)
) DEFAULT CHARSET=utf8mb4;

-- the administrator: admin / admin123 (Util.MD5Encrypt)
INSERT INTO user_info (Login_Name, Password, User_Name, Register_Time) VALUES
('admin', '0192023A7BBD73250516F069DF18B500', '管理员', NOW());

-- the Admins/Edit* pages save by Page_Name, the public pages read by Page_Url
INSERT INTO page_info (Page_Name, Page_Title, Page_Url, Page_Content) VALUES
('千威概况', '公司简介', 'Introduction.aspx', '<p>公司简介的内容,请在后台“公司简介”中编辑。</p>'),
('成长历程', '成长历程', 'GrowthCourse.aspx', '<p>成长历程的内容,请在后台“成长历程”中编辑。</p>'),
('应聘须知', '应聘须知', 'JobNotes.aspx', '<p>应聘须知的内容,请在后台“应聘须知”中编辑。</p>'),
('生产工艺', '生产工艺', 'ProductionProcess.aspx', '<p>生产工艺的内容,请在后台“生产工艺”中编辑。</p>'),
('在线客服', '在线客服', 'OnlineCustomer.aspx', '<p>客服电话:000-00000000</p>'),
('公司新闻', '公司新闻', 'Company_News.aspx', NULL),
('外界报道', '外界报道', 'ExternalReporting.aspx', NULL),
('健康知识', '健康知识', 'Health_Knowledge.aspx', NULL),
('月饼', '月饼', 'MoonCake.aspx', NULL),
('粽子', '粽子', 'Dumplings.aspx', NULL),
('年货', '年货', 'NewYear.aspx', NULL),
('套装', '套装', 'ProductSuit.aspx', NULL),
('社会招聘', '社会招聘', 'SocialRecruitment.aspx', NULL);

-- the top menu (Depth 1, Parent_Id 0) and the pages under each
INSERT INTO menu_info (Menu_Id, Parent_Id, Menu_Name, Depth, Page_Url) VALUES
(1, 0, '首页', 1, 'MainPage.aspx'),
(2, 0, '公司简介', 1, 'Introduction.aspx'),
(3, 0, '新闻中心', 1, 'Company_News.aspx'),
(4, 0, '产品展示', 1, 'MoonCake.aspx'),
(5, 0, '生产工艺', 1, 'ProductionProcess.aspx'),
(6, 0, '人才招聘', 1, 'SocialRecruitment.aspx'),
(7, 0, '在线客服', 1, 'OnlineCustomer.aspx'),
(8, 2, '公司简介', 2, 'Introduction.aspx'),
(9, 2, '成长历程', 2, 'GrowthCourse.aspx'),
(10, 3, '公司新闻', 2, 'Company_News.aspx'),
(11, 3, '外界报道', 2, 'ExternalReporting.aspx'),
(12, 3, '健康知识', 2, 'Health_Knowledge.aspx'),
(13, 4, '月饼', 2, 'MoonCake.aspx'),
(14, 4, '粽子', 2, 'Dumplings.aspx'),
(15, 4, '年货', 2, 'NewYear.aspx'),
(16, 4, '套装', 2, 'ProductSuit.aspx'),
(17, 5, '生产工艺', 2, 'ProductionProcess.aspx'),
(18, 6, '社会招聘', 2, 'SocialRecruitment.aspx'),
(19, 6, '应聘须知', 2, 'JobNotes.aspx'),
(20, 7, '在线客服', 2, 'OnlineCustomer.aspx');
