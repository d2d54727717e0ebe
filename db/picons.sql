-- ポップアップサーバーの picons: getSqlPiconInfo と PopDisp が読むテーブル
-- フラグは 0 / 1、遅延と time_interval はミリ秒
CREATE DATABASE IF NOT EXISTS picons CHARACTER SET utf8mb4;
USE picons;

CREATE TABLE IF NOT EXISTS pop_info (
    tools_id              INT,
    display_date          DATETIME,
    title                 VARCHAR(255),
    comment               TEXT,
    delay_showing         INT,
    delay_staying         INT,
    delay_hiding          INT,
    time_interval         INT,
    close_click_flg       INT,
    close_btn_display_flg INT,
    title_click_flg       INT,
    cmnt_click_flg        INT,
    sel_renge_flg         INT,
    keep_flg              INT,
    reshow_flg            INT,
    title_x               INT,
    title_y               INT,
    title_width           INT,
    title_height          INT,
    content_x             INT,
    content_y             INT,
    content_width         INT,
    content_height        INT,
    btn_close_x           INT,
    btn_close_y           INT,
    disp_flg_sun          INT,
    disp_flg_mon          INT,
    disp_flg_tues         INT,
    disp_flg_wed          INT,
    disp_flg_thur         INT,
    disp_flg_fri          INT,
    disp_flg_sat          INT
);
