-- The program's configuration database (the "130" / "4750" database in the code): the settings
-- read at start and saved by Cập nhật, and the 3360 lists read by Nạp 3360 and by HIS version Khác.
-- Times in DS_3360 and xml_3360 are yyyyMMddHHmm text.
CREATE TABLE CAUHINH (
    ten_cau_hinh nvarchar(100) NOT NULL,
    cau_hinh nvarchar(500) NULL,
    vitri nvarchar(50) NULL
);
CREATE TABLE DS_3360 (
    stt int NULL,
    ma_bn nvarchar(100) NULL,
    ma_the nvarchar(15) NULL,
    ho_ten nvarchar(255) NULL,
    ngay_vao nvarchar(12) NULL,
    ngay_ra nvarchar(12) NULL,
    NGAY_TTOAN nvarchar(12) NULL,
    t_tongchi float NULL,
    t_bhtt float NULL,
    t_bntt float NULL,
    Gioi_tinh int NULL,
    NGAY_SINH nvarchar(12) NULL,
    GT_THE_TU nvarchar(8) NULL,
    GT_THE_DEN nvarchar(8) NULL,
    MA_DKBD nvarchar(5) NULL
);
CREATE TABLE xml_3360 (
    ma_lk nvarchar(100) NULL,
    ma_the nvarchar(15) NULL,
    ho_ten nvarchar(255) NULL,
    ngay_vao nvarchar(12) NULL,
    ngay_ra nvarchar(12) NULL,
    t_tongchi float NULL,
    T_bhtt float NULL,
    ma_khoa nvarchar(50) NULL
);
