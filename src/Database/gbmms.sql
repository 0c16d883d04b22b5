-- 龙脑通前台数据库结构（SQLite）。程序首次启动前由启动命令执行本文件建库。
-- 布尔字段以文本 'True'/'False' 保存（程序用 bool.Parse 解析）。

-- 成药库存
CREATE TABLE MdcRoom (
    BarCode           TEXT PRIMARY KEY,
    Name              TEXT NOT NULL,
    ChsCode           TEXT,
    Standards         TEXT,
    Unit              TEXT,
    UnitCode          TEXT,
    PriceCode         TEXT,
    LicenseTitle      TEXT,
    ProductionFactory TEXT,
    BatchNumber       TEXT,
    EffectiveDate     TEXT,
    InStorageDate     TEXT,
    InPrice           REAL NOT NULL DEFAULT 0,
    OutPrice          REAL,
    Count             INTEGER NOT NULL DEFAULT 0,
    Discount          REAL NOT NULL DEFAULT 100,
    IsDiscount        TEXT NOT NULL DEFAULT 'False',
    IsFraction        TEXT NOT NULL DEFAULT 'False',
    FractionBase      REAL NOT NULL DEFAULT 0,
    IsUnSell          TEXT NOT NULL DEFAULT 'False'
);

-- 中药饮片库存
CREATE TABLE MdcChsRoom (
    ID                TEXT PRIMARY KEY,
    Name              TEXT NOT NULL,
    ChsCode           TEXT,
    Standards         TEXT,
    Unit              TEXT,
    UnitCode          TEXT,
    PriceCode         TEXT,
    ProductionArea    TEXT,
    InStorageDate     TEXT,
    InPrice           REAL NOT NULL DEFAULT 0,
    OutPrice          REAL,
    Count             INTEGER NOT NULL DEFAULT 0,
    Discount          REAL NOT NULL DEFAULT 100,
    IsDiscount        TEXT NOT NULL DEFAULT 'False',
    IsFraction        TEXT NOT NULL DEFAULT 'False',
    FractionBase      REAL NOT NULL DEFAULT 0,
    IsUnSell          TEXT NOT NULL DEFAULT 'False'
);

-- 会员卡（CardState：正常 / 挂失 / 注销；Birthday 为 yyyy-MM-dd，1900-01-01 表示未填）
CREATE TABLE MemberCard (
    ID                TEXT PRIMARY KEY,
    Name              TEXT NOT NULL,
    Sex               TEXT NOT NULL DEFAULT '男',
    Birthday          TEXT NOT NULL DEFAULT '1900-01-01',
    IdentityCard      TEXT NOT NULL UNIQUE,
    Phone             TEXT,
    CardState         TEXT NOT NULL DEFAULT '正常',
    Cash              REAL NOT NULL DEFAULT 0,
    Fraction          REAL NOT NULL DEFAULT 0,
    Discount          REAL NOT NULL DEFAULT 100
);

-- 会员卡日志（申请、充值、挂失、启用、注销、积分返现）
CREATE TABLE MemberCardLog (
    ID                INTEGER PRIMARY KEY AUTOINCREMENT,
    CardID            TEXT NOT NULL,
    Kind              TEXT NOT NULL,
    Cash              REAL NOT NULL DEFAULT 0,
    Fraction          REAL NOT NULL DEFAULT 0,
    Worker            TEXT,
    LogDate           TEXT NOT NULL
);

-- 操作员
CREATE TABLE Users (
    ID                INTEGER PRIMARY KEY,
    LoginName         TEXT NOT NULL UNIQUE,
    Name              TEXT NOT NULL,
    Password          TEXT NOT NULL DEFAULT ''
);

-- 操作员权限（RightName 如 成药销售、中药报损、会员充值，见 MdcSellPermission / MemberPermission）
CREATE TABLE UserRight (
    UserID            INTEGER NOT NULL,
    RightName         TEXT NOT NULL,
    PRIMARY KEY (UserID, RightName)
);

-- 付款方式
CREATE TABLE PayWay (
    Code              TEXT PRIMARY KEY,
    Name              TEXT NOT NULL
);

-- 导购员（ID 0 = 无）
CREATE TABLE Guide (
    ID                INTEGER PRIMARY KEY,
    Name              TEXT NOT NULL
);

-- 销售单（ID 以 X 开头为成药，以 Z 开头为中药）
CREATE TABLE Consumption (
    ID                TEXT PRIMARY KEY,
    Amount            INTEGER NOT NULL,
    Cost              REAL NOT NULL,
    PayDate           TEXT NOT NULL,
    RealPay           REAL NOT NULL,
    Worker            TEXT NOT NULL,
    IsPrescribe       TEXT NOT NULL DEFAULT 'False'
);

-- 销售明细（ItemID 为条形码或中药ID；中药 Amount 为剂数）
CREATE TABLE ConsumptionDetail (
    ID                INTEGER PRIMARY KEY AUTOINCREMENT,
    ConsumptionID     TEXT NOT NULL,
    ItemID            TEXT NOT NULL,
    Name              TEXT,
    SellCount         REAL NOT NULL,
    Amount            INTEGER NOT NULL DEFAULT 1,
    OutPrice          REAL NOT NULL,
    Discount          REAL NOT NULL,
    Sum               REAL NOT NULL,
    Cost              REAL NOT NULL
);

-- 导购记录
CREATE TABLE GuideRecord (
    ID                INTEGER PRIMARY KEY AUTOINCREMENT,
    ConsumptionID     TEXT NOT NULL,
    GuideID           INTEGER NOT NULL,
    RecordDate        TEXT NOT NULL
);

-- 退药记录
CREATE TABLE ReturnedMedicine (
    ID                INTEGER PRIMARY KEY AUTOINCREMENT,
    ConsumptionID     TEXT NOT NULL,
    DetailID          INTEGER NOT NULL,
    ItemID            TEXT NOT NULL,
    Count             REAL NOT NULL,
    RefundMoney       REAL NOT NULL,
    Worker            TEXT NOT NULL,
    ReturnDate        TEXT NOT NULL
);

-- 报损记录（Kind：成药 / 中药）
CREATE TABLE ScrapsRecord (
    ID                INTEGER PRIMARY KEY AUTOINCREMENT,
    Kind              TEXT NOT NULL,
    ItemID            TEXT NOT NULL,
    Count             REAL NOT NULL,
    Reason            TEXT,
    Worker            TEXT NOT NULL,
    ScrapsDate        TEXT NOT NULL
);

-- 处方登记
CREATE TABLE Prescription (
    ID                INTEGER PRIMARY KEY AUTOINCREMENT,
    ConsumptionID     TEXT NOT NULL,
    PatientName       TEXT NOT NULL,
    Sex               TEXT,
    Age               INTEGER,
    Doctor            TEXT,
    Hospital          TEXT,
    Worker            TEXT,
    RegisterDate      TEXT NOT NULL
);

CREATE TABLE PrescriptionDetail (
    ID                INTEGER PRIMARY KEY AUTOINCREMENT,
    PrescriptionID    INTEGER NOT NULL,
    ItemID            TEXT NOT NULL,
    Name              TEXT,
    SellCount         REAL NOT NULL
);

-- 系统参数（一行）：FractionRate 为 1 积分返现的金额
CREATE TABLE SysDisposition (
    IsPayDiscount     TEXT NOT NULL DEFAULT 'False',
    MinDiscount       REAL NOT NULL DEFAULT 80,
    MdcChsDoctor      REAL NOT NULL DEFAULT 1,
    FractionRate      REAL NOT NULL DEFAULT 0.01
);

INSERT INTO PayWay (Code, Name) VALUES ('1', '现金');
INSERT INTO PayWay (Code, Name) VALUES ('2', '会员卡');
INSERT INTO Guide (ID, Name) VALUES (0, '无');
INSERT INTO SysDisposition (IsPayDiscount, MinDiscount, MdcChsDoctor, FractionRate) VALUES ('False', 80, 1.2, 0.01);
