create table [Klienci] ([Id] INT IDENTITY PRIMARY KEY, [Nazwa] NVARCHAR(50), [Miasto] VARCHAR(30), [DataRejestracji] DATE);
insert into [Klienci] ([Nazwa], [Miasto], [DataRejestracji]) values ('Jan Kowalski', 'Łódź', '2024-03-01');
insert into [Klienci] ([Nazwa], [Miasto], [DataRejestracji]) values ('Anna O''Neill', 'Kraków', '2023-12-31');
