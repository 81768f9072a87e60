public interface IBaseDataObject { }
