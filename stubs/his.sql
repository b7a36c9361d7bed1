-- Stand-in for the hospital's HIS database (SQL Server, not to be had here): the tables and the
-- columns that the program's SQL reads, for HIS versions 3.0 and 6.0, read through
-- stubs/SqlClient. Times are 'yyyy-MM-dd HH:mm:ss' text.
CREATE TABLE dangky (
    makcb nvarchar(20) NOT NULL,
    mabn nvarchar(20) NULL,
    hoten nvarchar(100) NULL,
    namsinh nvarchar(10) NULL,
    mathe nvarchar(2) NULL,
    maql nvarchar(1) NULL,
    matinh nvarchar(2) NULL,
    maquan nvarchar(2) NULL,
    madonvi nvarchar(3) NULL,
    thutu nvarchar(5) NULL,
    madt int NULL,
    ngay datetime NULL,
    gio datetime NULL,
    ngaydk datetime NULL,
    dangdieutri nvarchar(1) NULL
);
CREATE TABLE dangkythebhyt (
    makcb nvarchar(20) NOT NULL,
    mathe nvarchar(2) NULL,
    maql nvarchar(1) NULL,
    matinh nvarchar(2) NULL,
    maquan nvarchar(2) NULL,
    thutu nvarchar(8) NULL,
    thedangky int NULL
);
CREATE TABLE dangkyravien (
    makcb nvarchar(20) NOT NULL,
    ngay datetime NULL
);
CREATE TABLE thanhtoanrv (
    makcb nvarchar(20) NOT NULL,
    makk nvarchar(10) NULL,
    ngaytt datetime NULL,
    tongcp float NULL,
    tongsautru float NULL,
    bhtt float NULL,
    datt int NULL,
    tongcptinhpt float NULL,
    tongtienbhtt float NULL,
    tongtienbntt float NULL
);
CREATE TABLE thanhtoan (
    sophieu nvarchar(20) NOT NULL,
    makcb nvarchar(20) NULL,
    tienbh float NULL
);
CREATE TABLE thanhtoanct (
    sophieu nvarchar(20) NOT NULL,
    t_bhtt float NULL,
    t_bncct float NULL,
    t_bntt float NULL
);
CREATE TABLE dmkk (
    makk nvarchar(10) NOT NULL,
    tenkk nvarchar(100) NULL
);
CREATE TABLE ravien (
    marv nvarchar(20) NOT NULL,
    makcb nvarchar(20) NULL,
    ngay datetime NULL,
    gio datetime NULL
);
CREATE TABLE raviennt (
    marv nvarchar(20) NOT NULL,
    makcb nvarchar(20) NULL,
    ngay datetime NULL,
    gio datetime NULL
);
CREATE TABLE chandoanravien (
    marv nvarchar(20) NOT NULL,
    mabenh nvarchar(10) NULL,
    benhchinh int NULL
);
CREATE TABLE khambenh (
    makcb nvarchar(20) NOT NULL
);
