// RetCode 是错误键 ErrorCode 的另一个名字（主题的检查函数用它返回同样的错误键）。
global using RetCode = ETModel.ErrorCode;
