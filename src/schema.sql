-- The tables the procedures read. Runs on SQL Server and on SQLite.
CREATE TABLE [Wizard] (
  [WizardId] decimal(15,0) NOT NULL,
  [UsuarioId] decimal(15,0) NOT NULL,
  PRIMARY KEY ([WizardId])
);

CREATE TABLE [WizardPersona] (
  [WizardId] decimal(15,0) NOT NULL,
  [WizardPersonaId] decimal(15,0) NOT NULL,
  [WizardPersonaRFC] nvarchar(20) NOT NULL,
  [WizardPersonaNombre] nvarchar(100) NOT NULL,
  [WizardPersonaRFCEmisor] nvarchar(20) NOT NULL,
  PRIMARY KEY ([WizardId], [WizardPersonaId])
);

CREATE TABLE [RazonSocial] (
  [RazonSocialID] decimal(15,0) NOT NULL,
  [RazonSocialRFC] nvarchar(20) NOT NULL,
  PRIMARY KEY ([RazonSocialID])
);

-- WizardPerDeduccTipo is 'P' for an earning (percepcion), 'D' for a deduction (deduccion).
CREATE TABLE [WizardPerDeducc] (
  [WizardId] decimal(15,0) NOT NULL,
  [WizardPerDeduccId] decimal(15,0) NOT NULL,
  [WizardPerDeduccRFCEmisor] nvarchar(20) NOT NULL,
  [WizardPerDeduccTipo] nchar(1) NOT NULL,
  [WizardPerDeduccClave] nvarchar(20) NOT NULL,
  [WizardPerDeduccDescripcion] nvarchar(100) NOT NULL,
  PRIMARY KEY ([WizardId], [WizardPerDeduccId])
);
