-- Schema of the museum register; run with psql as the postgres superuser.
CREATE ROLE museum_user LOGIN PASSWORD 'museum_pass';
CREATE DATABASE dbwork OWNER museum_user;
\connect dbwork
SET ROLE museum_user;

CREATE TABLE Creator (
    id_creator integer PRIMARY KEY,
    full_name  text NOT NULL
);

CREATE TABLE Exhibit (
    id_exhibit    integer PRIMARY KEY,
    type          text,
    creation_date date,
    copy_price    numeric,
    creation_cost numeric,
    id_creator    integer REFERENCES Creator (id_creator),
    id_museum     integer
);

CREATE FUNCTION get_exhibit_count_by_author(author_id integer) RETURNS integer
    LANGUAGE sql STABLE
    AS $$ SELECT count(*)::integer FROM Exhibit WHERE id_creator = author_id $$;

INSERT INTO Creator (id_creator, full_name) VALUES
    (1, 'Илья Репин'),
    (2, 'Иван Шишкин'),
    (3, 'Исаак Левитан');
