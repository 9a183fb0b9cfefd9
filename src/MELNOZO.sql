-- MELNOZO 数据库结构（SQLite），替代原来随程序发布的 Access 数据库。
-- 程序启动时若数据库文件不存在，按本脚本新建；@用户编号 换成设置文件中的帐户。
-- 每张表都带同步用的列：用户编号、数据编号（主键）、有效（'是'/'否'）、更新时间、客户端标识。
PRAGMA journal_mode=WAL;

-- 员工：内码、姓名与系统权限（'管理员' 或权限代码清单）
CREATE TABLE 员工 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', 内码 TEXT, 姓名 TEXT, 系统权限 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
-- 员工在店铺的权限代码清单，如 '100101,100102'
CREATE TABLE 员工店铺权限 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', 员工 TEXT, 店铺 TEXT, 权限 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 店铺 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', 内码 TEXT, 店铺 TEXT, PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 供货商 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', 内码 TEXT, 供货商 TEXT, PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 客户 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', 内码 TEXT, 客户 TEXT, 拼音码 TEXT, 手机电话 TEXT DEFAULT '', 性别 TEXT, 地区 TEXT, 出生年份 INTEGER, 出生月份 INTEGER, 出生日期 INTEGER, 备注 TEXT, 是否允许欠款 TEXT DEFAULT '否', 帐期 INTEGER DEFAULT 0, 业务员 TEXT, PRIMARY KEY (用户编号, 数据编号));
-- 总类别：'产品' 或 '服务'；成本模式：'固定成本价' 或 '平均成本价'
CREATE TABLE 商品 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', 内码 TEXT, 商品 TEXT, 总类别 TEXT DEFAULT '产品', 成本 DECIMAL(18,2) DEFAULT 0, 成本模式 TEXT DEFAULT '固定成本价', 售价 DECIMAL(18,2) DEFAULT 0, 图片 TEXT DEFAULT '', 停售 TEXT DEFAULT '否', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 入库单 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', 单据内码 TEXT, 单据编号 TEXT, 单据时间 DATETIME, 店铺 TEXT, 入库分类 TEXT, 供货商 TEXT, 商品总价 DECIMAL(18,2) DEFAULT 0, 初次付款金额 DECIMAL(18,2) DEFAULT 0, 欠款 DECIMAL(18,2) DEFAULT 0, 备注 TEXT, 经手人 TEXT, 操作员 TEXT, 审核 TEXT DEFAULT '是', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 入库单详情 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', 单据内码 TEXT, 单据编号 TEXT, 序号 INTEGER, 商品 TEXT, 单价 DECIMAL(18,2), 数量 DECIMAL(18,2), 金额 DECIMAL(18,2), PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 出库单 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', 单据内码 TEXT, 单据编号 TEXT, 单据时间 DATETIME, 店铺 TEXT, 出库分类 TEXT, 客户 TEXT, 商品总价 DECIMAL(18,2) DEFAULT 0, 初次付款金额 DECIMAL(18,2) DEFAULT 0, 欠款 DECIMAL(18,2) DEFAULT 0, 备注 TEXT, 经手人 TEXT, 操作员 TEXT, 审核 TEXT DEFAULT '是', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 出库单详情 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', 单据内码 TEXT, 单据编号 TEXT, 序号 INTEGER, 商品 TEXT, 单价 DECIMAL(18,2), 数量 DECIMAL(18,2), 金额 DECIMAL(18,2), 成本单价 DECIMAL(18,2), 毛利润 DECIMAL(18,2), PRIMARY KEY (用户编号, 数据编号));
-- 分类：'付款' 或 '免除'
CREATE TABLE 供货商还款单 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', 入库单内码 TEXT, 单据时间 DATETIME, 分类 TEXT, 金额 DECIMAL(18,2), 备注 TEXT, 操作员 TEXT, 审核 TEXT DEFAULT '是', PRIMARY KEY (用户编号, 数据编号));
-- 分类：'收款' 或 '免除'
CREATE TABLE 客户还款单 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', 出库单内码 TEXT, 单据时间 DATETIME, 分类 TEXT, 金额 DECIMAL(18,2), 备注 TEXT, 操作员 TEXT, 审核 TEXT DEFAULT '是', PRIMARY KEY (用户编号, 数据编号));
-- 参数名称：DefaultWarehouse（默认店铺内码）、MerchandiseURLRoot（商品图片地址的根）
CREATE TABLE 系统参数 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', 参数名称 TEXT, 参数值 TEXT, PRIMARY KEY (用户编号, 数据编号));

-- 只参与数据同步的表
CREATE TABLE POS机 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE POS机交班表 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 尺码颜色码表 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 付款方式 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 付款详情 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 客户储值 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 客户等级 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 商品串号表 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 商品单位 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 商品店铺价 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 商品分类 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 商品规格 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 商品配码表 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 提醒记事 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 系统参数_浩莲 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));
CREATE TABLE 员工POS权限 (用户编号 TEXT NOT NULL, 数据编号 TEXT NOT NULL, 有效 TEXT DEFAULT '是', 更新时间 DATETIME, 客户端标识 TEXT DEFAULT '', PRIMARY KEY (用户编号, 数据编号));

-- 帐户的默认数据
INSERT INTO 员工 (用户编号, 数据编号, 内码, 姓名, 系统权限, 更新时间) VALUES ('@用户编号', '00000000000000000001', '我的员工', '我的员工', '管理员', '2010-06-30 00:00:00');
INSERT INTO 店铺 (用户编号, 数据编号, 内码, 店铺, 更新时间) VALUES ('@用户编号', '00000000000000000001', '我的店铺', '我的店铺', '2010-06-30 00:00:00');
INSERT INTO 供货商 (用户编号, 数据编号, 内码, 供货商, 更新时间) VALUES ('@用户编号', '00000000000000000001', '我的供货商', '我的供货商', '2010-06-30 00:00:00');
INSERT INTO 客户 (用户编号, 数据编号, 内码, 客户, 拼音码, 手机电话, 更新时间) VALUES ('@用户编号', '00000000000000000001', '散客', '散客', 'SK', '', '2010-06-30 00:00:00');
INSERT INTO 员工店铺权限 (用户编号, 数据编号, 员工, 店铺, 权限, 更新时间) VALUES ('@用户编号', '00000000000000000001', '我的员工', '我的店铺', '100101,100102,100103,100104,100201,100202,100203,100204', '2010-06-30 00:00:00');
