-- 広告サーバーの landera_db: InitializeToolInfo が読むテーブル
CREATE DATABASE IF NOT EXISTS landera_db CHARACTER SET utf8mb4;
USE landera_db;

CREATE TABLE IF NOT EXISTS dtb_ad_toollink (
    link_id      INT,
    affiliate_id INT,
    session_key  VARCHAR(255),
    del_flg      CHAR(1) DEFAULT '0'
);

CREATE TABLE IF NOT EXISTS dtb_ad_tool (
    link_id INT,
    bid     INT,
    tid     INT,
    text    VARCHAR(255),
    del_flg CHAR(1) DEFAULT '0'
);

CREATE TABLE IF NOT EXISTS dtb_advertisement (
    advertisement_id INT,
    file_name        VARCHAR(255),
    del_flg          CHAR(1) DEFAULT '0'
);
