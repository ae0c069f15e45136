-- 数据库结构与初始数据；build.sh 由此生成 App_Data/db.mdb（SQLite 文件）
CREATE TABLE news(id INTEGER PRIMARY KEY AUTOINCREMENT, typeid INT DEFAULT 0, title TEXT, author TEXT, subtime TEXT, hits INT DEFAULT 0, content TEXT);
CREATE TABLE lm(id INTEGER PRIMARY KEY AUTOINCREMENT, type TEXT, lm TEXT);
CREATE TABLE anli(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT, title TEXT, url TEXT, content TEXT, pic TEXT, typeid INT DEFAULT 0, sh INT DEFAULT 0, index_show INT DEFAULT 0, subtime TEXT);
CREATE TABLE Product(id INTEGER PRIMARY KEY AUTOINCREMENT, pname TEXT, ptypeid INT DEFAULT 0, pic TEXT, hits INT DEFAULT 0, pnum INT DEFAULT 0, marketprice TEXT, memberprice TEXT, Pintroduce TEXT, Product_remark TEXT, pguige TEXT, pdanwei TEXT, sh INT DEFAULT 0, index_show INT DEFAULT 0, subtime TEXT);
CREATE TABLE web_link(id INTEGER PRIMARY KEY AUTOINCREMENT, linkname TEXT, linkurl TEXT, linklogo TEXT, linktype INT DEFAULT 0, linkshow INT DEFAULT 0, linkclass INT DEFAULT 0, linkintro TEXT, sh INT DEFAULT 0);
CREATE TABLE company(id INTEGER PRIMARY KEY AUTOINCREMENT, introduce TEXT, rongyu TEXT, contactus TEXT);
CREATE TABLE soft(id INTEGER PRIMARY KEY AUTOINCREMENT, softname TEXT, language TEXT, typeid INT DEFAULT 0, souquan TEXT, huanjing TEXT, pic TEXT, introduce TEXT, tj INT DEFAULT 0, sh INT DEFAULT 0, filename TEXT, address1 TEXT, address2 TEXT, hits INT DEFAULT 0, daxiao TEXT, idate TEXT);
CREATE TABLE Survey(SurveyID INTEGER PRIMARY KEY AUTOINCREMENT, Title TEXT, type INT DEFAULT 0, ShowID INT DEFAULT 0);
CREATE TABLE Surveyitem(SurveyitemID INTEGER PRIMARY KEY AUTOINCREMENT, Surveyitem TEXT, ParrentID INT DEFAULT 0, Hit INT DEFAULT 0);
CREATE TABLE GuestBook(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT, qq TEXT, email TEXT, phone TEXT, ip TEXT, subtime TEXT, title TEXT, content TEXT, sh INT DEFAULT 0, Reply TEXT, ReplyID INT DEFAULT 0, Replytime TEXT);
CREATE TABLE job(id INTEGER PRIMARY KEY AUTOINCREMENT, inviter TEXT, renshu TEXT, address TEXT, deal TEXT, qixian TEXT, yaoqiu TEXT, subtime TEXT, change_date TEXT);
CREATE TABLE job_ac(id INTEGER PRIMARY KEY AUTOINCREMENT, zhiwei TEXT, mane TEXT, sex TEXT, birthday TEXT, marry TEXT, school TEXT, studydegree TEXT, specialty TEXT, gradyear TEXT, telephone TEXT, email TEXT, address TEXT, ability TEXT, resumes TEXT, subtime TEXT);
CREATE TABLE Voice(id INTEGER PRIMARY KEY AUTOINCREMENT, title TEXT, filename TEXT, introduce TEXT, indexshow INT DEFAULT 0, typeid INT DEFAULT 0);
CREATE TABLE admin(id INTEGER PRIMARY KEY AUTOINCREMENT, uid TEXT, pwd TEXT);
CREATE TABLE usercenter(id INTEGER PRIMARY KEY AUTOINCREMENT, username TEXT, userpassword TEXT, question TEXT, solution TEXT, sex TEXT, email TEXT, website TEXT, firmname TEXT, inaddress TEXT, inman TEXT, postNO TEXT, ring TEXT, fax TEXT, join_date TEXT);
CREATE TABLE index_pic(id INTEGER PRIMARY KEY AUTOINCREMENT, lm TEXT, pic TEXT, title TEXT, content TEXT, tj INT DEFAULT 0);
CREATE TABLE Cart(id INTEGER PRIMARY KEY AUTOINCREMENT, ProductID INT DEFAULT 0, UserID INT DEFAULT 0, Count INT DEFAULT 0, CheckOut INT DEFAULT 0);
CREATE TABLE Type_2(id INTEGER PRIMARY KEY AUTOINCREMENT, type TEXT);

INSERT INTO company(id, introduce, rongyu, contactus) VALUES(1, '公司简介', '荣誉宗旨', '联系我们');
INSERT INTO lm(id, type, lm) VALUES(1, '产品分类', 'product');
INSERT INTO lm(id, type, lm) VALUES(2, '软件下载', 'soft');
INSERT INTO lm(id, type, lm) VALUES(3, '公司新闻', 'news');
INSERT INTO lm(id, type, lm) VALUES(4, '成功案例', 'anli');
INSERT INTO lm(id, type, lm) VALUES(5, '行业新闻', 'news');
INSERT INTO lm(id, type, lm) VALUES(6, '友情链接', 'link');
-- 管理员 admin，密码 admin123（Inc.MD5）
INSERT INTO admin(uid, pwd) VALUES('admin', '0192023A7BBD73250516F069DF18B500');
