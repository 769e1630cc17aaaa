CREATE TABLE equipo (idequipo int PRIMARY KEY, equipo text NOT NULL, x int NOT NULL, y int NOT NULL);
CREATE TABLE alerta (id serial PRIMARY KEY, idequipo int NOT NULL REFERENCES equipo, fecha timestamp NOT NULL, color text NOT NULL, descripcion text, activa boolean NOT NULL);
