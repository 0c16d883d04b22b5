-- 示例数据（stand-in）：后台管理程序本应录入的操作员、权限、导购员、库存和会员。
-- 由 README 的启动命令和测试在 src/Database/gbmms.sql 之后执行。

-- 操作员：zhang/123 拥有全部权限；li/456 只能销售成药（无中药、无会员权限）
INSERT INTO Users (ID, LoginName, Name, Password) VALUES (1, 'zhang', '张三', '123');
INSERT INTO Users (ID, LoginName, Name, Password) VALUES (2, 'li', '李四', '456');

INSERT INTO UserRight (UserID, RightName) VALUES
 (1, '成药销售'), (1, '成药查询'), (1, '成药报损'), (1, '成药打折'), (1, '成药退销'), (1, '成药改价'), (1, '成药改积分'),
 (1, '中药销售'), (1, '中药查询'), (1, '中药报损'), (1, '中药打折'), (1, '中药改价'), (1, '中药改积分'),
 (1, '会员申请'), (1, '会员充值'), (1, '会员挂失'), (1, '会员启用'), (1, '会员注销'), (1, '会员积分返现'),
 (2, '成药销售'), (2, '成药查询');

INSERT INTO Guide (ID, Name) VALUES (1, '王导购');
INSERT INTO Guide (ID, Name) VALUES (2, '赵导购');

-- 成药：6901 与 6902 正常销售，6903 已停售，6904 未定价
INSERT INTO MdcRoom (BarCode, Name, ChsCode, Standards, Unit, UnitCode, PriceCode, LicenseTitle, ProductionFactory, BatchNumber, EffectiveDate, InStorageDate, InPrice, OutPrice, Count, Discount, IsDiscount, IsFraction, FractionBase, IsUnSell) VALUES
 ('6901', '感冒灵颗粒', 'GMLKL', '10g*9袋', '盒', 'H', 'P01', '国药准字Z44021940', '华润三九', 'B2301', '2028-06-30', '2026-01-05', 8.5, 12.5, 100, 100, 'True', 'True', 5, 'False'),
 ('6902', '阿莫西林胶囊', 'AMXLJN', '0.25g*24粒', '盒', 'H', 'P02', '国药准字H44021351', '联邦制药', 'B2302', '2028-03-31', '2026-02-10', 6, 9.8, 50, 100, 'True', 'True', 10, 'False'),
 ('6903', '复方甘草片', 'FFGCP', '100片', '瓶', 'P', 'P03', '国药准字H21022330', '东北制药', 'B2303', '2027-12-31', '2026-02-10', 2, 4, 20, 100, 'False', 'False', 0, 'True'),
 ('6904', '板蓝根颗粒', 'BLGKL', '10g*20袋', '包', 'B', 'P04', '国药准字Z11020357', '白云山', 'B2304', '2028-01-31', '2026-03-01', 5, NULL, 30, 100, 'False', 'False', 0, 'False');

-- 中药饮片（单价按克）
INSERT INTO MdcChsRoom (ID, Name, ChsCode, Standards, Unit, UnitCode, PriceCode, ProductionArea, InStorageDate, InPrice, OutPrice, Count, Discount, IsDiscount, IsFraction, FractionBase, IsUnSell) VALUES
 ('1001', '黄芪', 'HQ', '片', '克', 'K', 'C01', '甘肃', '2026-01-10', 0.1, 0.2, 1000, 100, 'True', 'True', 10, 'False'),
 ('1002', '当归', 'DG', '片', '克', 'K', 'C02', '甘肃', '2026-01-10', 0.2, 0.5, 800, 100, 'True', 'True', 10, 'False'),
 ('1003', '甘草', 'GC', '片', '克', 'K', 'C03', '内蒙古', '2026-01-10', 0.05, 0.1, 5, 100, 'False', 'False', 0, 'True');

-- 会员：A001 正常，A002 余额不足，A003 已挂失
INSERT INTO MemberCard (ID, Name, Sex, Birthday, IdentityCard, Phone, CardState, Cash, Fraction, Discount) VALUES
 ('A001', '陈会员', '女', '1980-05-20', '500101198005200021', '13800000001', '正常', 500, 100, 90),
 ('A002', '刘会员', '男', '1900-01-01', '500101197501010011', '13800000002', '正常', 5, 0, 95),
 ('A003', '周会员', '男', '1990-09-09', '500101199009090031', '13800000003', '挂失', 200, 50, 90);
