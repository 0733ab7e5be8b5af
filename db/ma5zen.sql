-- The exchange office's database (ma5zen): the tables in the column order the site reads, the
-- stored procedures it calls, and the rows it needs: the Egyptian pound and the office's own balance.
CREATE TABLE _3mla (
    name_3mla nvarchar(50) NOT NULL,
    _balance_3mla money NOT NULL
);
CREATE TABLE _user (
    id_user int IDENTITY(1,1) PRIMARY KEY,
    name nvarchar(50),
    ballance money,
    _username varchar(50),
    _password nvarchar(50),
    _nesbt_admin float
);
CREATE TABLE _process_buying (
    id_process int IDENTITY(1,1) PRIMARY KEY,
    _currency nvarchar(50),
    _buying money,
    _day varchar(2),
    _month nvarchar(10),
    _year varchar(4),
    currency_amount money,
    complite nvarchar(5) NOT NULL DEFAULT 'false'
);
CREATE TABLE _nsbet_el3amel (
    id int IDENTITY(1,1) PRIMARY KEY,
    id_user int,
    money money,
    id_process int
);
CREATE TABLE _process_selling (
    id_process_selling int IDENTITY(1,1) PRIMARY KEY,
    _selling money,
    _elmasaref money,
    _elrebh money,
    _date datetime,
    _total_buying money,
    _name_3mal nvarchar(50),
    amount float
);
CREATE TABLE _process_selling_buying (
    id_process_selling int,
    id_process int
);
CREATE TABLE reb7_el3mel (
    id int IDENTITY(1,1) PRIMARY KEY,
    id_process_selling int,
    id_user int,
    name_user nvarchar(50),
    totla_money_el3mel money,
    _elreb7 money,
    _elreb7_admin money,
    _balance money
);
CREATE TABLE _admin (
    id int PRIMARY KEY,
    name nvarchar(50),
    _username varchar(50),
    _password nvarchar(50),
    _ballance money
);
INSERT INTO _3mla (name_3mla, _balance_3mla) VALUES (N'جنية مصري', 0);
INSERT INTO _admin (id, name, _username, _password, _ballance) VALUES (1, N'المكتب', NULL, NULL, 0);
GO
CREATE PROCEDURE ret_3mla_by_name @name_3mla nvarchar(50) AS
SELECT * FROM _3mla WHERE name_3mla = @name_3mla;
GO
CREATE PROCEDURE add_3mla @name_3mla nvarchar(50), @_balance_3mla money AS
INSERT INTO _3mla (name_3mla, _balance_3mla) VALUES (@name_3mla, @_balance_3mla);
GO
CREATE PROCEDURE update_3mla @name_3mla nvarchar(50), @_balance_3mla money AS
UPDATE _3mla SET _balance_3mla = @_balance_3mla WHERE name_3mla = @name_3mla;
GO
CREATE PROCEDURE add_user @name nvarchar(50), @ballance money, @_username varchar(50), @_password nvarchar(50), @_nesbt_admin float AS
INSERT INTO _user (name, ballance, _username, _password, _nesbt_admin) VALUES (@name, @ballance, @_username, @_password, @_nesbt_admin);
GO
CREATE PROCEDURE updte_user @id_user int, @name nvarchar(50), @ballance money, @_username varchar(50), @_password nvarchar(50), @_nesbt_admin float AS
UPDATE _user SET name = @name, ballance = @ballance, _username = @_username, _password = @_password, _nesbt_admin = @_nesbt_admin WHERE id_user = @id_user;
GO
CREATE PROCEDURE deltebyid @id_user int AS
DELETE FROM _user WHERE id_user = @id_user;
GO
CREATE PROCEDURE _update_balance_user @id_user int, @_balance money AS
UPDATE _user SET ballance = @_balance WHERE id_user = @id_user;
GO
CREATE PROCEDURE add_process_buying @_currency nvarchar(50), @_buying money, @day varchar(2), @month nvarchar(10), @year varchar(4), @currency_amount money AS
INSERT INTO _process_buying (_currency, _buying, _day, _month, _year, currency_amount) VALUES (@_currency, @_buying, @day, @month, @year, @currency_amount);
SELECT SCOPE_IDENTITY();
GO
CREATE PROCEDURE deltebyid_buying_process @id_process int AS
DELETE FROM _process_buying WHERE id_process = @id_process;
GO
CREATE PROCEDURE add_nsbet_el3amel_money @money money, @id_process int, @id_user int AS
INSERT INTO _nsbet_el3amel (id_user, money, id_process) VALUES (@id_user, @money, @id_process);
GO
CREATE PROCEDURE add_process_selling @_selling money, @_elmasaref money, @_elrebh money, @_date datetime, @_total_buying money, @_name_3mal nvarchar(50), @amount float AS
INSERT INTO _process_selling (_selling, _elmasaref, _elrebh, _date, _total_buying, _name_3mal, amount) VALUES (@_selling, @_elmasaref, @_elrebh, @_date, @_total_buying, @_name_3mal, @amount);
SELECT SCOPE_IDENTITY();
GO
CREATE PROCEDURE add_process_selling_buying @id_process_selling int, @id_process int AS
INSERT INTO _process_selling_buying (id_process_selling, id_process) VALUES (@id_process_selling, @id_process);
GO
CREATE PROCEDURE update_complite_buying_process @_id int AS
UPDATE _process_buying SET complite = 'true' WHERE id_process = @_id;
GO
CREATE PROCEDURE add_reb7_el3mel @id_process_selling int, @id_user int, @name_user nvarchar(50), @totla_money_el3mel money, @_elreb7 money, @_elreb7_admin money, @_balance money AS
INSERT INTO reb7_el3mel (id_process_selling, id_user, name_user, totla_money_el3mel, _elreb7, _elreb7_admin, _balance) VALUES (@id_process_selling, @id_user, @name_user, @totla_money_el3mel, @_elreb7, @_elreb7_admin, @_balance);
GO
CREATE PROCEDURE add_admin_money @id int, @_ballance money AS
UPDATE _admin SET _ballance = @_ballance WHERE id = @id;
GO
