-- The tables of the contatos page. ContatosCod sorts byte by byte (COLLATE "C"), as the page
-- compares keys.
CREATE TABLE Contatos (
   ContatosCod         varchar COLLATE "C" NOT NULL PRIMARY KEY,
   ContatosLoja        varchar NOT NULL,
   ContatosNome        varchar NOT NULL,
   ContatosDDD1        varchar NOT NULL,
   ContatosTelefone1   varchar NOT NULL,
   ContatosTelefone2   varchar NOT NULL,
   ContatosDDD2        varchar NOT NULL,
   ContatosFone2       varchar NOT NULL,
   ContatosLocalizacao varchar NOT NULL,
   ContatosEndereco    varchar NOT NULL,
   ContatosEndNum      varchar NOT NULL,
   ContatosComplemento varchar NOT NULL,
   ContatosEmail       varchar NOT NULL,
   ContatosCpfCnPj     varchar NOT NULL,
   ContatosCEP         varchar NOT NULL,
   ContatosCidade      varchar NOT NULL,
   ContatosUf          varchar NOT NULL,
   ContatosTipo        varchar NOT NULL,
   ContatosTipoCli     varchar NOT NULL,
   ContatosDistancia   varchar NOT NULL,
   ContatosCodCliPri   varchar,
   ContatosDtaUltAtu   timestamp NOT NULL,
   ContatosVizinhanca  boolean,
   ContatosCodUsu      varchar NOT NULL,
   ContatosStatus      smallint NOT NULL,
   ContatosUltAgenda   date NOT NULL
);

-- The tables that point at a contact ("Ultimos Contatos", Abordagem, ContAgenda).
CREATE TABLE ULTCON (
   ULTCONId    integer NOT NULL PRIMARY KEY,
   ContatosCod varchar NOT NULL
);

CREATE TABLE Abordagem (
   AbordagemId integer NOT NULL PRIMARY KEY,
   ContatosCod varchar NOT NULL
);

CREATE TABLE ContAgenda (
   ContatosCod varchar NOT NULL,
   AgendaData  date NOT NULL,
   PRIMARY KEY (ContatosCod, AgendaData)
);
