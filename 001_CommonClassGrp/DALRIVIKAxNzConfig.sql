-- The configuration database read by CommonDB.CommonDBDao (DALRIVIKAxNzConfig.db beside the
-- program). The build makes it from this script with sqlite3.
-- LEDDriver: one row a series, in list order (ID). VMAX/VMIN/PWMAX/PWMMIN/PWMZERO/DIMMIN are the
-- dimming limits of the series; the ';' lists (LargePer ... FullPower) hold one entry a model.
CREATE TABLE LEDDriver (
    ID INTEGER PRIMARY KEY, LEDDriver TEXT NOT NULL, IsEnable TEXT NOT NULL,
    VMAX REAL, VMIN REAL, PWMAX INTEGER, PWMMIN INTEGER, PWMZERO INTEGER, DIMMIN INTEGER,
    MaxVoltage REAL, MaximumX REAL, MaximumY REAL, IntervalX REAL, IntervalY REAL, IsAddDarw TEXT,
    LargePer TEXT, SmallPer TEXT, DropPer TEXT, NearY TEXT, OffsetPer TEXT, FullPower TEXT,
    InfectPoint TEXT, DropInfect TEXT);
-- LEDModel: characters 8 to 10 of a model name are its LEDModelValue.
CREATE TABLE LEDModel (
    LEDModel TEXT NOT NULL, LEDDriver TEXT NOT NULL, IsEnable TEXT NOT NULL, LEDModelValue TEXT,
    MaxCurrent REAL, DefaultCurrent REAL);
-- ChannelPara: the limits of each output channel of a multi-channel model.
CREATE TABLE ChannelPara (
    LEDDriver TEXT NOT NULL, LEDModel TEXT NOT NULL, ChannelValue TEXT NOT NULL, ChannelPower INTEGER,
    MaxCurValue REAL, DefaultCurValue REAL, MaxCurLimit INTEGER, MaxVoltage REAL,
    MaximumX REAL, MaximumY REAL, IntervalX REAL, IntervalY REAL, IsAddDarw TEXT,
    LargePer TEXT, SmallPer TEXT, DropPer TEXT, NearY TEXT, OffsetPer TEXT, FullPower TEXT,
    InfectPoint TEXT, DropInfect TEXT);

INSERT INTO LEDDriver VALUES
 (1, 'Default',          '1', 9.1, 0.9, 10, 10, 0,  10, 54, 2.0, 60, 0.2, 5, '0', '100',     '40',    '80',    '50',    '0',   '100',     '',    '100'),
 (2, 'TDD-ANPN075 Series','1', 9.1, 0.9, 10, 10, 85, 10, 54, 2.0, 60, 0.2, 5, '0', '100;100', '40;40', '80;80', '50;50', '0;0', '100;100', '90',  '100'),
 (3, 'TDD-ANPN150 Series','1', 9.5, 1.0, 10, 10, 85, 20, 57, 4.0, 60, 0.5, 5, '1', '100;100', '45;45', '85;85', '55;55', '0;0', '100;100', '100', '100'),
 (4, 'TDD-ANPN240 Series','0', 9.1, 0.9, 10, 10, 85, 10, 57, 6.0, 60, 0.5, 5, '0', '100',     '40',    '80',    '50',    '0',   '100',     '',    '100');

INSERT INTO LEDModel VALUES
 ('Default',          'Default',            '1', '0',    1.05, 0.7),
 ('ANPN075-700mA',    'TDD-ANPN075 Series', '1', '700',  0.70, 0.5),
 ('ANPN075-105mA',    'TDD-ANPN075 Series', '1', '105',  1.05, 0.7),
 ('ANPN150-140mA',    'TDD-ANPN150 Series', '1', '140',  1.40, 1.05),
 ('ANPN150-210mA',    'TDD-ANPN150 Series', '1', '210',  2.10, 1.4),
 ('ANPN150-280mA',    'TDD-ANPN150 Series', '0', '280',  2.80, 2.1),
 ('ANPN240-500mA',    'TDD-ANPN240 Series', '1', '500',  5.00, 3.5);

INSERT INTO ChannelPara VALUES
 ('TDD-ANPN150 Series', 'ANPN150-210mA', '1', 100, 2.10, 1.4, 20, 57, 4.0, 60, 0.5, 5, '1', '100', '45', '85', '55', '0', '100', '100', '100'),
 ('TDD-ANPN150 Series', 'ANPN150-210mA', '2', 50,  1.05, 0.7, 20, 57, 4.0, 60, 0.5, 5, '0', '100', '45', '85', '55', '0', '100', '', '100');
